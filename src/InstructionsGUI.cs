/*
 * Shows a single Play Game button that loads the Game scene.
 */
using System;
using UnityEngine;

[Serializable]
public class InstructionsGUI : MonoBehaviour
{
    public int buttonW;
    public int buttonH;
    public float halfScreenW;
    public float halfButtonW;
    
    public InstructionsGUI()
    {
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
        // Centres the button horizontally at y 485; on an 800-wide screen its left edge is 400 -
        // 50 = 350.
        if (GUI.Button(new Rect(halfScreenW - halfButtonW, 485, buttonW, buttonH), "Play Game")) {
            Application.LoadLevel("Game");
        }
    }
    
    public virtual void Main()
    {
    }
}
