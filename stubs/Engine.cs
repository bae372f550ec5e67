// Stands in for Unity's engine: its frame, clock, input, saved settings, log and levels.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    // The player loop that Unity runs; here the host and the tests call Frame.
    public static class Engine
    {
        internal static List<GameObject> scene = new List<GameObject>();
        internal static List<MonoBehaviour> fresh = new List<MonoBehaviour>();
        internal static List<MonoBehaviour> live = new List<MonoBehaviour>();
        internal static List<(MonoBehaviour script, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();

        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            // Unity runs Awake as soon as a script is added. Here Awake waits for the next Frame
            // and runs just before Start.
            MonoBehaviour[] started = fresh.ToArray();
            fresh.Clear();
            live.AddRange(started);
            foreach (MonoBehaviour script in started)
                Call(script, "Awake");
            foreach (MonoBehaviour script in started)
                Call(script, "Start");
            foreach (MonoBehaviour script in live.ToArray())
                Call(script, "Update");
            foreach (var due in invokes.FindAll(i => i.due <= Time.time))
            {
                invokes.Remove(due);
                Call(due.script, due.method);
            }
            Input.buttonDown = null;
        }

        // the physics' report that obj touched other
        public static void Collide(GameObject obj, GameObject other)
        {
            obj.Send("OnCollisionEnter", new Collision { transform = other.transform });
        }

        public static void Clear()
        {
            foreach (GameObject o in scene.ToArray())
                o.Destroy();
            fresh.Clear();
            live.Clear();
            invokes.Clear();
        }

        internal static void Call(MonoBehaviour script, string method, params object[] args)
        {
            if (script.gameObject.destroyed)
                return;
            MethodInfo m = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m != null)
                m.Invoke(script, args);
        }
    }

    public static class Time
    {
        public static float time;
        public static float deltaTime;
        public static float timeScale = 1;
    }

    public static class Input
    {
        public static Vector3 mousePosition;
        // the button the host pressed for the coming frame
        public static string buttonDown;

        public static bool GetButtonDown(string buttonName)
        {
            return buttonDown == buttonName;
        }
    }

    public static class PlayerPrefs
    {
        private static Dictionary<string, int> saved = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return saved.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            saved[key] = value;
        }

        public static void DeleteAll()
        {
            saved.Clear();
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        // the level that LoadLevel asked for, for the host to build
        public static string levelToLoad;
        public static string openedURL;

        public static void LoadLevel(string name)
        {
            // Unity loads the new level later and builds it from its own data. This stub clears
            // the scene at once and only records the name, leaving the host to build the level.
            Engine.Clear();
            levelToLoad = name;
        }

        // no browser here
        public static void OpenURL(string url)
        {
            openedURL = url;
            Console.WriteLine("OpenURL " + url);
        }
    }
}
