// Stand-in for the Unity engine (host program, not to be had here): MonoBehaviour, the frame loop
// that calls its Start, Update and pending Invokes, scaled time, PlayerPrefs and scene loading.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        // Runs the named method, private ones too, once that many seconds of scaled time have passed.
        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add(new Engine.Pending { behaviour = this, method = methodName, due = Time.time + time });
        }

        internal void Call(string methodName)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null) method.Invoke(this, null);
        }
    }

    /// <summary>The engine's part: the scene's objects and one frame of play.</summary>
    public static class Engine
    {
        internal class Pending { public MonoBehaviour behaviour; public string method; public float due; }
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Pending> invokes = new List<Pending>();

        // One frame of the given length: Start once on each behaviour of an active object that has
        // not started, Update on each, then the Invokes that fell due in scaled time.
        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
            foreach (GameObject o in objects.ToArray())
                if (o.activeInHierarchy)
                    foreach (Component c in o.components)
                        if (c is MonoBehaviour b && b.enabled) behaviours.Add(b);
            foreach (MonoBehaviour b in behaviours)
                if (!b.started) { b.started = true; b.Call("Start"); }
            foreach (MonoBehaviour b in behaviours) b.Call("Update");
            Pending next;
            while ((next = invokes.Find(p => p.due <= Time.time)) != null)
            {
                invokes.Remove(next);
                next.behaviour.Call(next.method);
            }
        }
    }

    public static class Time
    {
        public static float timeScale = 1f;
        public static float deltaTime;
        public static float time;
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key) { return values.TryGetValue(key, out int value) ? value : 0; }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static void DeleteAll() { values.Clear(); }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        static Scene active;

        // Drops the scene's objects and pending Invokes, and records the new scene's name.
        public static void LoadScene(string sceneName)
        {
            Engine.objects.Clear();
            Engine.invokes.Clear();
            active.name = sceneName;
            Console.WriteLine("SceneManager.LoadScene(\"" + sceneName + "\")");
        }

        public static Scene GetActiveScene() { return active; }
    }
}
