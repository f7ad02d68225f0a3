// A stand-in for the Unity engine, not the engine: objects, components, messages, coroutines,
// scenes and the frame step, with only the members that the game's scripts and the host example use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        internal bool kept;

        public virtual string name { get; set; }

        // False for null and for destroyed objects.
        public static implicit operator bool(Object obj) => obj is not null && !obj.destroyed;

        public static void Destroy(Object obj)
        {
            obj.destroyed = true;
            if (obj is GameObject go) go.components.ForEach(c => c.destroyed = true);
        }

        public static void DontDestroyOnLoad(Object target) => target.kept = true;

        // The live components of type T, in the order their objects were created.
        public static T[] FindObjectsOfType<T>() where T : Component =>
            GameObject.all.Where(g => !g.destroyed).SelectMany(g => g.GetComponents<T>()).ToArray();

        public override string ToString() => name;
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            all.Add(this);
            AddComponent<Transform>();
        }

        public Transform transform => GetComponent<Transform>();

        public static GameObject Find(string name) => all.FirstOrDefault(g => !g.destroyed && g.name == name);

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type componentType)
        {
            var component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public void SendMessage(string methodName, object value = null)
        {
            foreach (var script in GetComponents<MonoBehaviour>()) script.Call(methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        // One line for the host's show command: the type, then its own public fields and properties.
        public override string ToString()
        {
            var members = GetType().GetMembers(BindingFlags.Public | BindingFlags.Instance)
                .Where(m => m.DeclaringType.IsSubclassOf(typeof(Component)))
                .Select(m => m is FieldInfo f ? $"{f.Name}={f.GetValue(this)}"
                           : m is PropertyInfo p ? $"{p.Name}={p.GetValue(this)}" : null)
                .Where(text => text != null);
            return GetType().Name + " " + string.Join(" ", members);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var coroutine = new Coroutine { owner = this, routine = routine };
            coroutine.Resume();
            return coroutine;
        }

        // Calls the method by that name, public or private, where this script has one.
        internal void Call(string methodName, object value = null)
        {
            var method = GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (method == null) return;
            object[] args = method.GetParameters().Length == 0 ? null : new[] { value };
            method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }

    public sealed class Coroutine
    {
        internal static readonly List<Coroutine> waiting = new List<Coroutine>();
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal float wait;

        // Runs the routine up to its next yield, then waits for what it yielded.
        internal void Resume()
        {
            if (!routine.MoveNext()) return;
            wait = routine.Current is WaitForSeconds w ? w.seconds : 0f;
            waiting.Add(this);
        }
    }

    /// <summary>
    /// Not a Unity type: what the host program uses to do Unity's part.
    /// </summary>
    public static class Engine
    {
        // Builds the objects of the scene it is given.
        public static Action<string> SceneLoader;
        // The value each input axis is held at.
        public static readonly Dictionary<string, float> Axes = new Dictionary<string, float>();

        // One frame: a pending scene load, Awake, Start, Update, then the coroutines that were
        // waiting before this frame began.
        public static void Step(float seconds)
        {
            string scene = SceneManager.pending;
            if (scene != null)
            {
                SceneManager.pending = null;
                GameObject.all.Where(g => !g.kept).ToList().ForEach(Object.Destroy);
                SceneManager.active = scene;
                SceneLoader(scene);
            }
            GameObject.all.RemoveAll(g => g.destroyed);
            Coroutine.waiting.RemoveAll(c => c.owner.destroyed);
            var due = Coroutine.waiting.ToList();
            foreach (var script in Scripts().Where(s => !s.awoken)) { script.awoken = true; script.Call("Awake"); }
            foreach (var script in Scripts().Where(s => !s.started)) { script.started = true; script.Call("Start"); }
            Time.deltaTime = seconds * Time.timeScale;
            foreach (var script in Scripts()) script.Call("Update");
            foreach (var coroutine in due.Where(c => !c.owner.destroyed))
            {
                coroutine.wait -= Time.deltaTime;
                if (coroutine.wait > 0f) continue;
                Coroutine.waiting.Remove(coroutine);
                coroutine.Resume();
            }
        }

        // The live scripts in creation order; a script destroyed by an earlier one is passed over.
        internal static IEnumerable<MonoBehaviour> Scripts() =>
            GameObject.all.ToList().SelectMany(g => g.GetComponents<MonoBehaviour>()).Where(s => !s.destroyed);
    }

    public static class Application
    {
        public static string persistentDataPath { get; set; } = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".config", "unity3d", "DefaultCompany", "juego");

        public static void Quit()
        {
            foreach (var script in Engine.Scripts()) script.Call("OnApplicationQuit");
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale { get; set; } = 1f;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        internal static string pending, active;

        public static void LoadScene(string sceneName) => pending = sceneName;

        public static Scene GetActiveScene() => new Scene { name = active };
    }
}
