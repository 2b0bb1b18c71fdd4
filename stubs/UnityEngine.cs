// A plain stand-in for the Unity engine: only what src/ and the start call, and a small player loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        public static List<GameObject> scene = new List<GameObject>();
        public List<Component> components = new List<Component>();
        public bool activeSelf = true;
        public GameObject() { scene.Add(this); }
        public void SetActive(bool value) { activeSelf = value; }
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            c.Call("Awake");
            return c;
        }
    }

    public class Component
    {
        public GameObject gameObject;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        internal void Call(string name) =>
            GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
    }

    public class Behaviour : Component { public bool enabled = true; }

    public class MonoBehaviour : Behaviour
    {
        bool started;
        List<IEnumerator> routines = new List<IEnumerator>();
        public void StartCoroutine(IEnumerator routine) { if (routine.MoveNext()) routines.Add(routine); }

        public static void Frame()
        {
            foreach (var o in GameObject.scene.ToArray())
                foreach (var b in o.components.OfType<MonoBehaviour>().ToArray())
                    if (o.activeSelf && b.enabled)
                    {
                        if (!b.started) { b.started = true; b.Call("Start"); }
                        b.Call("Update");
                        foreach (var r in b.routines.ToArray())
                            if ((((WaitForSeconds)r.Current).seconds -= Time.deltaTime) <= 0 && !r.MoveNext())
                                b.routines.Remove(r);
                    }
        }
    }

    public class WaitForSeconds
    {
        public float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Time
    {
        public static float timeScale = 1;
        /// <summary>
        /// Fixed at timeScale / 60, as if every frame lasted 1/60 s, where Unity measures each
        /// frame's real duration.
        /// </summary>
        public static float deltaTime => timeScale / 60;
    }

    public static class Application
    {
        public static string[] scenes;
        public static string loadedLevelName;
        public static int loadedLevel;
        public static void LoadLevel(string name)
        {
            Console.WriteLine("LoadLevel " + name);
            loadedLevelName = name;
            loadedLevel = Array.IndexOf(scenes, name);
            // Empties the object list at once and builds nothing, where Unity swaps in the named
            // scene's objects after the current frame.
            GameObject.scene.Clear();
        }
        /// <summary>
        /// Both only print, where Unity closes the player or opens the link.
        /// </summary>
        public static void Quit() => Console.WriteLine("Quit");
        public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key) => ints.GetValueOrDefault(key);
        public static void SetInt(string key, int value) => ints[key] = value;
    }

    public class AudioClip { public string name; }
    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip) => Console.WriteLine("PlayOneShot " + clip.name);
    }
    public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
    public class Animation { }
    public struct Ray { }
    public struct RaycastHit { }
}

namespace UnityEngine.UI
{
    public class Text { public string text; }
}
