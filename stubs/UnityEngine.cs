// Stand-in for the Unity engine's API, which is not rebuilt here: no rendering and no physics
// engine, only the types and members that src/ and the start (example/Program.cs) call.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>A destroyed GameObject leaves the live objects, so none of its scripts run again.</summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject) {
                GameObject.live.Remove(gameObject);
            }
        }
    }

    public class GameObject : Object
    {
        /// <summary>The objects of the loaded level that are not destroyed.</summary>
        public static readonly List<GameObject> live = new List<GameObject>();
        public string name;
        public string tag;
        public Transform transform = new Transform();
        List<Component> components = new List<Component>();

        public GameObject(string name, string tag = "Untagged")
        {
            this.name = name;
            this.tag = tag;
            live.Add(this);
        }

        public bool CompareTag(string tag)
        {
            return this.tag == tag;
        }

        public T GetComponent<T>() where T : Component
        {
            return GetComponents<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>() where T : Component
        {
            return components.OfType<T>().ToArray();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform
    {
        public Vector3 position;
    }

    public class GUIText : Component
    {
        public string text;
    }

    public class GUISkin
    {
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    public class WaitForSeconds
    {
        public float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public bool Contains(Vector3 point)
        {
            return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
        }
    }

    public static class Time
    {
        /// <summary>Seconds since the start; the start moves it on each frame.</summary>
        public static float time;
    }

    public static class Screen
    {
        public const int width = 800;
        public const int height = 600;
    }

    public static class Input
    {
        /// <summary>In pixels from the bottom left of the screen.</summary>
        public static Vector3 mousePosition;
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        /// <summary>A whole number from min up to, but not including, max.</summary>
        public static int Range(int min, int max)
        {
            return generator.Next(min, max);
        }
    }

    public static class Application
    {
        public static string loadedLevelName;
        /// <summary>The level that LoadLevel asked for; the start loads it when the frame ends.</summary>
        public static string levelToLoad;

        public static void LoadLevel(string name)
        {
            levelToLoad = name;
        }
    }

    public static class GUI
    {
        /// <summary>The click pending for this GUI pass, in GUI pixels from the top left, if any.</summary>
        public static Vector3? click;
        /// <summary>The buttons drawn in this GUI pass.</summary>
        public static List<(string text, Rect position)> buttons = new List<(string text, Rect position)>();

        public static bool Button(Rect position, string text)
        {
            buttons.Add((text, position));
            return click.HasValue && position.Contains(click.Value);
        }
    }
}
