// Stand-in for the Unity engine (not the engine): time, screen, application, log and input.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>Real seconds in one frame; one FixedUpdate runs per frame.</summary>
        internal const float step = 0.02f;
        public static float timeScale = 1f;
        public static float deltaTime => step * timeScale;
        public static float smoothDeltaTime => deltaTime;
        public static float fixedDeltaTime => step;
        public static float time => (float)Host.now;
    }

    public static class Screen
    {
        public static int width { get; private set; } = 1920;
        public static int height { get; private set; } = 1080;
        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    public static class Application
    {
        /// <summary>There are no scenes: the name is recorded and printed.</summary>
        public static string loadedLevelName { get; private set; }
        /// <summary>Host's part: true once the game asked to quit.</summary>
        public static bool quitRequested { get; private set; }
        /// <summary>A writable folder: $PERSISTENT_DATA_PATH, else puzzle-platformer in the temp folder; the host may set it.</summary>
        public static string persistentDataPath
        {
            get { Directory.CreateDirectory(dataPath); return dataPath; }
            set => dataPath = value;
        }
        static string dataPath = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH")
            ?? Path.Combine(Path.GetTempPath(), "puzzle-platformer");

        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
            Debug.Log("LoadLevel " + name);
        }

        public static void Quit()
        {
            quitRequested = true;
            Debug.Log("Quit");
        }

        internal static void Reset()
        {
            loadedLevelName = null;
            quitRequested = false;
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        /// <summary>There is no renderer: draws nothing.</summary>
        public static void DrawLine(Vector3 start, Vector3 end) { }
    }

    /// <summary>Touches and keys that the host sets hold until it changes them; GetKeyDown is true for one frame.</summary>
    public static class Input
    {
        static Touch[] current = new Touch[0];
        static readonly HashSet<string> held = new HashSet<string>();
        internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();

        public static int touchCount => current.Length;
        public static Touch[] touches => (Touch[])current.Clone();
        public static Touch GetTouch(int index) => current[index];
        public static Vector3 mousePosition => current.Length > 0 ? current[0].position : Vector3.zero;
        public static bool GetKey(string name) => held.Contains(name);
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);

        /// <summary>Host's part: the touches from now on.</summary>
        public static void SetTouches(params Touch[] touches) => current = touches;
        /// <summary>Host's part: hold or let go of a key ("left", "right", "up").</summary>
        public static void SetKey(string name, bool isHeld)
        {
            if (isHeld) held.Add(name); else held.Remove(name);
        }
        /// <summary>Host's part: the key goes down in the next frame.</summary>
        public static void PressKey(KeyCode key) => down.Add(key);

        internal static void Reset()
        {
            current = new Touch[0];
            held.Clear();
            down.Clear();
        }
    }
}
