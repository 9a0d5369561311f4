// Stand-in of the Unity engine (not Unity itself): behaviours, coroutines and the player's frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Component
    {
        internal bool awoken, started;

        /// <summary>Runs the named IEnumerator method up to its first yield; the frames run the rest.</summary>
        public void StartCoroutine(string methodName)
        {
            IEnumerator routine = (IEnumerator)PlayerLoop.Find(this, methodName).Invoke(this, null);
            if (routine.MoveNext())
            {
                PlayerLoop.Coroutines.Add(routine);
            }
        }
    }

    /// <summary>
    /// The Unity player's frame loop: Awake of every new behaviour, then their Start in the order they
    /// were added, then Update of every behaviour and the running coroutines, once a frame.
    /// </summary>
    public static class PlayerLoop
    {
        private static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<IEnumerator> Coroutines = new List<IEnumerator>();

        internal static void Add(MonoBehaviour behaviour)
        {
            behaviours.Add(behaviour);
        }

        /// <summary>Empties the scene, the clock and the input, for a new scene.</summary>
        public static void Reset()
        {
            behaviours.Clear();
            Coroutines.Clear();
            Time.deltaTime = 0;
            Time.realtimeSinceStartup = 0;
            Input.SetTouch(null);
            Input.SetKey("escape", false);
            Application.hasQuit = false;
        }

        public static void Step(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.realtimeSinceStartup += deltaTime;

            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                if (!behaviour.awoken)
                {
                    behaviour.awoken = true;
                    Call(behaviour, "Awake");
                }
            }
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            }
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                Call(behaviour, "Update");
            }
            foreach (IEnumerator routine in Coroutines.ToArray())
            {
                if (!(routine.Current is WaitForSecondsRealtime wait && wait.keepWaiting) && !routine.MoveNext())
                {
                    Coroutines.Remove(routine);
                }
            }
        }

        internal static MethodInfo Find(MonoBehaviour behaviour, string name)
        {
            return behaviour.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        }

        /// <summary>As in Unity, an exception in a script is logged and the frame goes on.</summary>
        private static void Call(MonoBehaviour behaviour, string name)
        {
            try
            {
                Find(behaviour, name)?.Invoke(behaviour, null);
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(behaviour.GetType().Name + "." + name + ": " + e.InnerException);
            }
        }
    }

    public class WaitForSecondsRealtime
    {
        private readonly float until;

        public WaitForSecondsRealtime(float time)
        {
            until = Time.realtimeSinceStartup + time;
        }

        public bool keepWaiting => Time.realtimeSinceStartup < until;
    }
}
