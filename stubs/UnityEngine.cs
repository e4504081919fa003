// Stand-in for the Unity engine: only what the game's scripts call, under Unity's names, plus
// Engine, the part of the engine that runs a scene (frames and clicks). Nothing is drawn or
// played: each visible or audible change prints one plain line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            all.Add(this);
        }

        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            if (value == activeSelf)
            {
                return;
            }
            activeSelf = value;
            Console.WriteLine(name + (value ? " shown" : " hidden"));
        }

        public T AddComponent<T>() where T : Component
        {
            T component = Activator.CreateInstance<T>();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        bool on = true;

        public bool enabled
        {
            get { return on; }
            set
            {
                on = value;
                Console.WriteLine(gameObject.name + ": " + GetType().Name + (value ? " on" : " off"));
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>
        /// Coroutines here resume whether or not their object is active, unlike Unity, which stops
        /// them when the object is deactivated.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine(routine);
            coroutine.Resume();
            return coroutine;
        }

        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add((this, methodName, Engine.time + time));
        }
    }

    public sealed class Coroutine
    {
        readonly IEnumerator routine;
        internal float due;

        internal Coroutine(IEnumerator routine)
        {
            this.routine = routine;
        }

        internal void Resume()
        {
            Engine.coroutines.Remove(this);
            if (!routine.MoveNext())
            {
                return;
            }
            WaitForSeconds wait = routine.Current as WaitForSeconds;
            due = Engine.time + (wait == null ? 0f : wait.seconds);
            Engine.coroutines.Add(this);
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Console.WriteLine(gameObject.name + ": sound plays");
        }

        public void Stop()
        {
            isPlaying = false;
            Console.WriteLine(gameObject.name + ": sound stops");
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute
    {
    }

    public struct Resolution
    {
        public int width { get; set; }
        public int height { get; set; }
    }

    public static class Screen
    {
        static bool full = true;

        public static int width { get; private set; } = 1920;
        public static int height { get; private set; } = 1080;
        /// <summary>
        /// Fixed at 1920x1080 in this stub, where Unity reports the display's own mode.
        /// </summary>
        public static Resolution currentResolution { get; } = new Resolution { width = 1920, height = 1080 };

        public static bool fullScreen
        {
            get { return full; }
            set
            {
                full = value;
                Console.WriteLine("Screen: " + width + "x" + height + (value ? " fullscreen" : " windowed"));
            }
        }

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
            fullScreen = fullscreen;
        }
    }

    public static class Mathf
    {
        public static int CeilToInt(float f)
        {
            return (int)Math.Ceiling(f);
        }
    }

    public static class Application
    {
        public static void OpenURL(string url)
        {
            Console.WriteLine("Page opened: " + url);
        }

        public static void ExternalEval(string script)
        {
            Console.WriteLine("JavaScript run in the page: " + script);
        }
    }

    public static class Resources
    {
        /// <summary>
        /// Searches only GameObjects, so a component type such as AudioSource gives an empty array,
        /// unlike Unity, which returns every loaded object of the type, inactive ones included.
        /// </summary>
        public static Object[] FindObjectsOfTypeAll(Type type)
        {
            GameObject[] found = GameObject.all.Where(type.IsInstanceOfType).ToArray();
            Object[] objects = (Object[])Array.CreateInstance(type, found.Length);
            Array.Copy(found, objects, found.Length);
            return objects;
        }
    }

    /// <summary>
    /// The engine's own loop, which a scene would run: frames, clicks and a clean start.
    /// </summary>
    public static class Engine
    {
        internal static float time;
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<(MonoBehaviour target, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();

        /// <summary>
        /// Advances the clock by seconds, sends Start once and then Update to each enabled script
        /// of an active object, then resumes the coroutines and runs the Invokes that are due.
        /// </summary>
        public static void Frame(float seconds)
        {
            time += seconds;
            foreach (MonoBehaviour behaviour in Running().Where(b => !b.started))
            {
                behaviour.started = true;
                Send(behaviour, "Start");
            }
            foreach (MonoBehaviour behaviour in Running())
            {
                Send(behaviour, "Update");
            }
            foreach (Coroutine coroutine in coroutines.Where(c => c.due <= time).ToList())
            {
                coroutine.Resume();
            }
            foreach (var invoke in invokes.Where(i => i.due <= time).ToList())
            {
                invokes.Remove(invoke);
                Send(invoke.target, invoke.method);
            }
        }

        /// <summary>
        /// A click on the object: OnPointerDown to its IPointerDownHandlers, OnMouseDown to its scripts.
        /// </summary>
        public static void Click(GameObject target)
        {
            foreach (Component component in target.components.ToList())
            {
                (component as EventSystems.IPointerDownHandler)?.OnPointerDown(new EventSystems.PointerEventData());
                Send(component, "OnMouseDown");
            }
        }

        /// <summary>
        /// Forgets every object, coroutine and Invoke, and sets the clock back to zero.
        /// </summary>
        public static void Reset()
        {
            time = 0f;
            GameObject.all.Clear();
            coroutines.Clear();
            invokes.Clear();
        }

        static List<MonoBehaviour> Running()
        {
            return GameObject.all.Where(g => g.activeSelf).SelectMany(g => g.components).OfType<MonoBehaviour>().Where(b => b.enabled).ToList();
        }

        static void Send(Object target, string message)
        {
            MethodInfo method = target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }
}

namespace UnityEngine.EventSystems
{
    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public class PointerEventData
    {
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// Only prints: the current objects stay and nothing is loaded, unlike Unity, which
        /// replaces the scene.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            Console.WriteLine("Scene loaded: " + sceneName);
        }
    }
}

namespace UnityEngine.UI
{
    public class RectMask2D : MonoBehaviour
    {
    }
}
