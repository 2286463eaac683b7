/*
 * Title screen with two buttons: Play Game loads the Game scene and Instructions loads the
 * Instructions scene.
 */
using System;
using UnityEngine;

[Serializable]
public class TitleGUI : MonoBehaviour
{
    public GUISkin customSkin;
    public int buttonW;
    public int buttonH;
    public float halfScreenW;
    public float halfButtonW;
    
    public TitleGUI()
    {
        customSkin = null;
        buttonW = 100;
        buttonH = 50;
    }
    
    public virtual void Start()
    {
        halfScreenW = Screen.width / 2;
        halfButtonW = buttonW / 2;
    }
    
    public virtual void OnGUI()
    {
        // The buttons sit 200 pixels left and right of centre; on an 800-wide screen their left
        // edges are 400 - 50 - 200 = 150 and 400 - 50 + 200 = 550.
        if (GUI.Button(new Rect(halfScreenW - halfButtonW - 200, 460, buttonW, buttonH), "Play Game")) {
            Application.LoadLevel("Game");
        } else {
            if (GUI.Button(new Rect(halfScreenW - halfButtonW + 200, 460, buttonW, buttonH), "Instructions")) {
                Application.LoadLevel("Instructions");
            }
        }
    }
    
    public virtual void Main()
    {
    }
}
