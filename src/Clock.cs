/*
 * Runs a three-minute countdown for the game scene. Awake fixes the deadline, and each Update
 * recomputes the time left and writes it to the attached GUIText. When the time reaches zero, the
 * clock stops, destroys the three assigned objects and sets Lost, so OnGUI offers a Play Again
 * button.
 */
using System;
using UnityEngine;
using Boo.Lang;
using Boo.Lang.Runtime;

[Serializable]
public class Clock : MonoBehaviour
{
    public bool Paused;
    public float Start;
    public float Remaining;
    public bool Lost;
    public GameObject prefab;
    public GameObject Ball;
    public GameObject Pats;
    
    public Clock()
    {
        Paused = false;
        Start = 0;
        Remaining = 0;
        Lost = false;
        prefab = null;
        Ball = null;
        Pats = null;
    }
    
    public virtual void Awake()
    {
        // Stores an absolute deadline in game seconds rather than a duration, so CountDown only
        // has to subtract the current time.
        Start = Time.time + 180;
    }
    
    public virtual void Update()
    {
        if (!Paused) {
            CountDown();
        }
    }
    
    public virtual void CountDown()
    {
        Remaining = Start - Time.time;
        // Setting Paused here stops Update from calling CountDown again, so TimeIsUp runs once and
        // the final display stays at 0:00.
        if (!(Remaining > 0)) {
            Remaining = 0;
            Paused = true;
            TimeIsUp();
        }
        ShowTime();
    }
    
    public virtual System.Collections.IEnumerator PauseClock()
    {
        yield return new WaitForSeconds(60);
    }
    
    public virtual void UnpauseClock()
    {
        Paused = false;
    }
    
    public virtual void ShowTime()
    {
        int Minutes = 0;
        int Seconds = 0;
        string Time = null;
        // For 125.7 seconds left this gives 2 and 5, shown as 2:05, because D2 pads the seconds to
        // two digits.
        Minutes = (int)(Remaining / 60);
        Seconds = (int)(Remaining % 60);
        Time = RuntimeServices.op_Addition(Minutes.ToString(), ":");
        Time = RuntimeServices.op_Addition(Time, Seconds.ToString("D2"));
        GetComponent<GUIText>().text = Time;
    }
    
    public virtual void TimeIsUp()
    {
        Lost = true;
        Destroy(prefab);
        Destroy(Ball);
        Destroy(Pats);
    }
    
    public virtual void OnGUI()
    {
        if (Lost && GUI.Button(new Rect(Screen.width / 2 - 50, 460, 100, 50), "Play Again")) {
            Application.LoadLevel("Instructions");
        }
    }
    
    public virtual void Main()
    {
    }
}
