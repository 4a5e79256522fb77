// Stand-in for the Unity engine: time, keys, saved choices, and the frame step that a host drives.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float time;
        public static float deltaTime;
    }

    public enum KeyCode
    {
        UpArrow,
        RightArrow,
        LeftArrow
    }

    // Down and up answer true in the first frame after a press or release.
    public static class Input
    {
        static HashSet<string> held = new HashSet<string>(), down = new HashSet<string>(), up = new HashSet<string>();

        /// <summary>
        /// Any string counts as a key here, matched exactly against what Press got; Unity's GetKey
        /// with a string takes only its own key names, such as "up" or "1", and throws on others.
        /// </summary>
        public static bool GetKey(string name) => held.Contains(name);

        public static bool GetKeyDown(KeyCode key) => down.Contains(key.ToString());

        public static bool GetKeyUp(KeyCode key) => up.Contains(key.ToString());

        public static void Press(string key)
        {
            held.Add(key);
            down.Add(key);
        }

        public static void Release(string key)
        {
            held.Remove(key);
            up.Add(key);
        }

        internal static void EndFrame()
        {
            down.Clear();
            up.Clear();
        }
    }

    public static class Debug
    {
        public static void Log(object message) => System.Console.WriteLine(message);
    }

    // Kept in memory: an unset key reads 0.
    public static class PlayerPrefs
    {
        static Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key) => values.GetValueOrDefault(key);

        public static void SetInt(string key, int value) => values[key] = value;
    }

    public static class Application
    {
        public static bool hasQuit;

        public static void Quit() => hasQuit = true;
    }

    // The host's side.
    public static class Engine
    {
        public static void Step(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            StartAll();
            foreach (var behaviour in Active<MonoBehaviour>())
                behaviour.Call("Update");
            foreach (var body in Active<Rigidbody>())
                body.transform.position += body.velocity * deltaTime;
            Input.EndFrame();
            Time.time += deltaTime;
        }

        public static void Touch(GameObject a, GameObject b)
        {
            Collider first = a.GetComponent<Collider>(), second = b.GetComponent<Collider>();
            if (first != null && second != null)
            {
                a.SendMessage("OnTriggerEnter", second);
                b.SendMessage("OnTriggerEnter", first);
            }
        }

        internal static void StartAll()
        {
            MonoBehaviour waiting;
            while ((waiting = Active<MonoBehaviour>().FirstOrDefault(b => !b.started)) != null)
            {
                waiting.started = true;
                waiting.Call("Start");
            }
        }

        static List<T> Active<T>() => GameObject.scene.Where(o => o.activeSelf).SelectMany(o => o.GetComponents<T>()).ToList();
    }
}
