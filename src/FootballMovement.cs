/*
 * Moves the player object with the mouse and keeps a score that collisions change. Each frame,
 * Update maps the cursor to world x and y and copies the score to a GUIText. OnCollisionEnter adds
 * 3 for a Helmet-tagged object and subtracts 7 for a Pats-tagged one, then moves that object to a
 * random spot picked from locationX and locationY.
 */
using System;
using Boo.Lang;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class FootballMovement : MonoBehaviour
{
    public float halfW;
    public float halfH;
    public int[] locationX;
    public int[] locationY;
    public int currentx;
    public int currenty;
    public int score;
    public GUIText count;
    public string str;
    
    public FootballMovement()
    {
        halfW = Screen.width / 2;
        halfH = Screen.height / 2;
        str = String.Empty;
    }
    
    public virtual void Start()
    {
    }
    
    public virtual void Update()
    {
        // Maps the cursor to about -1 at the left edge and 1 at the right; on an 800-wide screen,
        // x 600 gives (600 - 400) / 400 = 0.5.
        float tiltAroundZ = (Input.mousePosition.x - halfW) / (halfW);
        Vector3 temp = transform.position;
        temp.x = tiltAroundZ;
        transform.position = temp;
        // The vertical offset is divided by halfW / 1.3 rather than by halfH; on an 800x600 screen
        // the top edge gives 300 / 307.7, about 0.98.
        float tiltAroundX = (Input.mousePosition.y - halfH) / (halfW / 1.3F);
        Vector3 temp2 = transform.position;
        temp2.y = tiltAroundX;
        transform.position = temp2;
        str = score.ToString();
        count.text = str;
    }
    
    public virtual void OnCollisionEnter(Collision col)
    {
        Vector3 temp3 = default(Vector3);
        Vector3 temp4 = default(Vector3);
        Vector3 temp5 = default(Vector3);
        Vector3 temp6 = default(Vector3);
        if (col.gameObject.CompareTag("Helmet")) {
            score += 3;
            // The integer form of Random.Range excludes its upper bound, so every index can be
            // picked; both arrays must be non-empty or the indexing throws.
            currentx = locationX[UnityEngine.Random.Range(0, locationX.Length)];
            currenty = locationY[UnityEngine.Random.Range(0, locationY.Length)];
            temp3 = col.gameObject.transform.position;
            temp3.y = currenty;
            col.gameObject.transform.position = temp3;
            temp4 = col.gameObject.transform.position;
            temp4.x = currentx;
            col.gameObject.transform.position = temp4;
        }
        if (col.gameObject.CompareTag("Pats")) {
            score -= 7;
            currentx = locationX[UnityEngine.Random.Range(0, locationX.Length)];
            currenty = locationY[UnityEngine.Random.Range(0, locationY.Length)];
            temp5 = col.gameObject.transform.position;
            temp5.y = currenty;
            col.gameObject.transform.position = temp5;
            temp6 = col.gameObject.transform.position;
            temp6.x = currentx;
            col.gameObject.transform.position = temp6;
        }
    }
    
    public virtual void Main()
    {
    }
}
