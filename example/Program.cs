// The start: it plays the Unity editor's part and no more. It builds each level's objects, runs
// the frames, sends the scripts their messages by name, feeds them the mouse and the clicks read
// from standard input, and prints what the screen shows.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
    static int frames;
    static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
    static HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)>();

    public static void Main()
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Load("Title");
        for (string line; (line = Console.ReadLine()) != null;) {
            Console.WriteLine(Run(line) ? Show() : "lines: mouse X Y | click X Y | wait S");
        }
    }

    /// <summary>Runs one input line; false, running no frame, for any other than mouse X Y, click X Y or wait S.</summary>
    public static bool Run(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        float[] n = new float[words.Length];
        for (int i = 1; i < words.Length; i++) {
            if (!float.TryParse(words[i], NumberStyles.Float, CultureInfo.InvariantCulture, out n[i - 1])) {
                return false;
            }
        }
        switch (words.FirstOrDefault()) {
            case "mouse" when words.Length == 3:
                Input.mousePosition = new Vector3(n[0], n[1], 0);
                Frame(null);
                return true;
            case "click" when words.Length == 3:
                Frame(new Vector3(n[0], n[1], 0));
                return true;
            case "wait" when words.Length == 2:
                for (int frame = (int)Math.Round(n[0] * 50); frame > 0; frame--) {
                    Frame(null);
                }
                return true;
        }
        return false;
    }

    /// <summary>Builds the level's objects in place of the last level's and wakes their scripts.</summary>
    public static void Load(string level)
    {
        GameObject.live.Clear();
        started.Clear();
        touching.Clear();
        Application.loadedLevelName = level;
        Application.levelToLoad = null;
        if (level == "Title") {
            new GameObject(level).AddComponent<TitleGUI>();
        }
        if (level == "Instructions") {
            new GameObject(level).AddComponent<InstructionsGUI>();
        }
        if (level == "Game") {
            int[] spots = { -1, 0, 1 };
            FootballMovement ball = new GameObject("Ball").AddComponent<FootballMovement>();
            ball.count = new GameObject("Score").AddComponent<GUIText>();
            ball.locationX = ball.locationY = spots;
            GameObject clock = new GameObject("Clock");
            clock.AddComponent<GUIText>();
            Clock timer = clock.AddComponent<Clock>();
            timer.prefab = Jumper("Helmet", 1, spots);
            timer.Ball = ball.gameObject;
            timer.Pats = Jumper("Pats", -1, spots);
        }
        Send("Awake");
    }

    static GameObject Jumper(string name, int at, int[] spots)
    {
        GameObject jumper = new GameObject(name, name);
        jumper.transform.position = new Vector3(at, at, 0);
        Helmet helmet = jumper.AddComponent<Helmet>();
        helmet.maxTime = 150;
        helmet.locationX = helmet.locationY = spots;
        return jumper;
    }

    /// <summary>A frame of 0.02 s: Start where due, Update, contacts, OnGUI with the click, then the level asked for.</summary>
    public static void Frame(Vector3? click)
    {
        Time.time = ++frames * 0.02F;
        Send("Start", script => started.Add(script));
        Send("Update");
        List<GameObject> objects = GameObject.live.ToList();
        foreach (GameObject self in objects) {
            foreach (GameObject other in objects) {
                Vector3 a = self.transform.position, b = other.transform.position;
                if (other == self || other.CompareTag("Untagged") || Math.Abs(a.x - b.x) >= 0.5F || Math.Abs(a.y - b.y) >= 0.5F) {
                    touching.Remove((self, other));
                } else if (touching.Add((self, other))) {
                    Send("OnCollisionEnter", script => script.gameObject == self, new Collision { gameObject = other });
                }
            }
        }
        GUI.click = click;
        GUI.buttons.Clear();
        Send("OnGUI");
        GUI.click = null;
        if (Application.levelToLoad != null) {
            Load(Application.levelToLoad);
        }
    }

    /// <summary>Calls the message on each chosen script of the live objects that has it, while its object stays live.</summary>
    static void Send(string message, Func<MonoBehaviour, bool> chosen = null, params object[] arguments)
    {
        foreach (GameObject o in GameObject.live.ToList()) {
            foreach (MonoBehaviour script in o.GetComponents<MonoBehaviour>()) {
                if (GameObject.live.Contains(o) && (chosen == null || chosen(script))) {
                    script.GetType().GetMethod(message)?.Invoke(script, arguments);
                }
            }
        }
    }

    /// <summary>The level, the buttons drawn in the last frame and each live object's name, position and text.</summary>
    public static string Show()
    {
        return Application.loadedLevelName + ": " + string.Join(" | ", GUI.buttons
            .Select(b => $"[{b.text} {b.position.x},{b.position.y} {b.position.width}x{b.position.height}]")
            .Concat(GameObject.live.Select(o => $"{o.name} ({o.transform.position.x:0.##}, {o.transform.position.y:0.##}) {o.GetComponent<GUIText>()?.text}".TrimEnd())));
    }
}
