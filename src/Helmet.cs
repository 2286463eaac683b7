/*
 * Moves this object every maxTime frames to a random position taken from the locationX and
 * locationY arrays.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class Helmet : MonoBehaviour
{
    public GameObject prefab;
    public int time;
    public int[] locationX;
    public int[] locationY;
    public int currentx;
    public int currenty;
    public int maxTime;
    
    public Helmet()
    {
        prefab = null;
        time = 0;
    }
    
    public virtual void Start()
    {
    }
    
    public virtual void Update()
    {
        // Counts frames, not seconds: with maxTime 120, the 120th Update resets time to 0 and
        // moves the object, so the rate depends on frame rate.
        if (time < maxTime) {
            time++;
        }
        if (time == maxTime) {
            time = 0;
            currentx = locationX[UnityEngine.Random.Range(0, locationX.Length)];
            currenty = locationY[UnityEngine.Random.Range(0, locationY.Length)];
            Vector3 temp = transform.position;
            temp.y = currenty;
            transform.position = temp;
            Vector3 temp2 = transform.position;
            temp2.x = currentx;
            transform.position = temp2;
        }
    }
    
    public virtual void Main()
    {
    }
}
