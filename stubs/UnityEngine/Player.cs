// Stand-in of the Unity engine (not Unity itself): the phone's screen, touches, keys, clock and app.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Touch
    {
        public Vector2 position;
    }

    /// <summary>Touches are in screen pixels, origin bottom left; the host sets them and the held keys.</summary>
    public static class Input
    {
        private static readonly List<Touch> touches = new List<Touch>();
        private static readonly HashSet<string> keys = new HashSet<string>();

        public static int touchCount => touches.Count;
        public static Touch GetTouch(int index) => touches[index];
        public static bool GetKey(string name) => keys.Contains(name);

        // A phone has no mouse.
        public static Vector3 mousePosition => default;
        public static bool GetMouseButton(int button) => false;

        public static void SetTouch(Vector2? position)
        {
            touches.Clear();
            if (position.HasValue)
            {
                touches.Add(new Touch { position = position.Value });
            }
        }

        public static void SetKey(string name, bool held)
        {
            if (held)
            {
                keys.Add(name);
            }
            else
            {
                keys.Remove(name);
            }
        }
    }

    /// <summary>The stand-in's clock, which only the frames advance.</summary>
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float realtimeSinceStartup { get; internal set; }
    }

    public static class Application
    {
        public static bool isEditor => false;
        public static bool hasQuit { get; internal set; }

        public static void Quit()
        {
            hasQuit = true;
        }
    }

    public static class Screen
    {
        public static int width => 1080;
        public static int height => 1920;
        public static int sleepTimeout { get; set; }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }
}
