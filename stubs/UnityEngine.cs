// Stand-in for the Unity engine: only the members the game's scripts call, with the engine's side
// (live objects, coroutines, the key pressed, the level asked for) left open for example/ to drive.
// Each thing the player would see or hear is printed as one line.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static implicit operator bool(Object obj) { return obj != null; }

        public static void DontDestroyOnLoad(Object target) { ((GameObject)target).kept = true; }

        // runs OnDisable and OnDestroy on each script, then takes the object out
        public static void DestroyImmediate(Object obj)
        {
            GameObject gameObject = (GameObject)obj;
            gameObject.SendMessage("OnDisable");
            gameObject.SendMessage("OnDestroy");
            GameObject.live.Remove(gameObject);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class MonoBehaviour : Component
    {
        // engine side: coroutines waiting for the next frame
        static List<KeyValuePair<MonoBehaviour, IEnumerator>> waiting = new List<KeyValuePair<MonoBehaviour, IEnumerator>>();

        // runs the coroutine to its first yield
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext()) waiting.Add(new KeyValuePair<MonoBehaviour, IEnumerator>(this, routine));
        }

        // engine side: resumes each coroutine whose object is still live, to its next yield
        public static void ResumeCoroutines()
        {
            List<KeyValuePair<MonoBehaviour, IEnumerator>> resumed = waiting;
            waiting = new List<KeyValuePair<MonoBehaviour, IEnumerator>>();
            foreach (KeyValuePair<MonoBehaviour, IEnumerator> pair in resumed)
            {
                if (GameObject.live.Contains(pair.Key.gameObject)) pair.Key.StartCoroutine(pair.Value);
            }
        }
    }

    public class GameObject : Object
    {
        public static readonly List<GameObject> live = new List<GameObject>(); // engine side
        public bool kept; // engine side: DontDestroyOnLoad keeps it through a level load
        public bool activeSelf = true;
        readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            live.Add(this);
        }

        public static GameObject Find(string name) { return live.Find(gameObject => gameObject.name == name); }

        // runs Awake, then OnEnable unless Awake destroyed the object
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            component.name = name;
            components.Add(component);
            Call(component, "Awake");
            if (live.Contains(this)) Call(component, "OnEnable");
            return component;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        public void SetActive(bool value)
        {
            activeSelf = value;
            System.Console.WriteLine(name + (value ? " shown" : " hidden"));
        }

        // calls the method, public or private, on each script; false when none has it
        public bool SendMessage(string methodName, params object[] args)
        {
            bool received = false;
            foreach (Component component in components.ToArray()) received |= Call(component, methodName, args);
            return received;
        }

        static bool Call(Component component, string methodName, params object[] args)
        {
            MethodInfo method = component.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == args.Length);
            if (method == null) return false;
            method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, args, null);
            return true;
        }
    }

    public class AudioSource : Component
    {
        public void Play() { System.Console.WriteLine("sound " + name); }
    }

    // int values by key, saved as key=value lines in a file of the working directory
    public static class PlayerPrefs
    {
        const string file = "PlayerPrefs.txt";
        static Dictionary<string, int> prefs;

        static Dictionary<string, int> Prefs
        {
            get
            {
                if (prefs == null)
                {
                    prefs = new Dictionary<string, int>();
                    if (File.Exists(file))
                    {
                        foreach (string line in File.ReadAllLines(file))
                        {
                            string[] pair = line.Split('=');
                            prefs[pair[0]] = int.Parse(pair[1]);
                        }
                    }
                }
                return prefs;
            }
        }

        public static bool HasKey(string key) { return Prefs.ContainsKey(key); }

        public static int GetInt(string key) { int value; return Prefs.TryGetValue(key, out value) ? value : 0; }

        public static void SetInt(string key, int value)
        {
            Prefs[key] = value;
            System.Console.WriteLine("PlayerPrefs " + key + " = " + value);
        }

        public static void DeleteAll() { prefs = new Dictionary<string, int>(); }

        public static void Save() { File.WriteAllLines(file, Prefs.Select(pair => pair.Key + "=" + pair.Value)); }
    }

    public static class Application
    {
        public static string bundleIdentifier;
        public static int levelAsked = -1; // engine side: the level to build at the end of the frame

        public static void LoadLevel(int index)
        {
            levelAsked = index;
            System.Console.WriteLine("LoadLevel " + index);
        }

        public static void OpenURL(string url) { System.Console.WriteLine("OpenURL " + url); }

        // the whole game is installed
        public static float GetStreamProgressForLevel(int levelIndex) { return 1; }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        // the upper bound is excluded
        public static int Range(int min, int max) { return random.Next(min, max); }
    }

    public enum KeyCode { None, Escape }

    public static class Input
    {
        public static KeyCode pressed; // engine side: the key pressed in this frame

        public static bool GetKeyDown(KeyCode key) { return key == pressed; }
    }

    public class WaitForSeconds
    {
        public WaitForSeconds(float seconds) { }
    }

    public static class Debug
    {
        public static void Log(object message) { System.Console.WriteLine(message); }
    }

    public class HeaderAttribute : System.Attribute
    {
        public HeaderAttribute(string header) { }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        string value;

        public string text
        {
            get { return value; }
            set
            {
                this.value = value;
                System.Console.WriteLine(name + " text: " + value);
            }
        }
    }
}
