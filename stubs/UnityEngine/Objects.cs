// Stand-in for the Unity engine: the objects and components that the game's scripts use, no physics and no rendering.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Only a GameObject original works here, where Unity also clones from a component; and
        /// since each component is copied field by field, a reference to another part of the prefab
        /// still points at the prefab, where Unity points it at the copy.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var source = original as GameObject;
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            copy.components = source.components.Select(c => (Component)c.MemberwiseClone()).ToList();
            copy.components.ForEach(c => c.gameObject = copy);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy as T;
        }
    }

    public class GameObject : Object
    {
        internal static List<GameObject> scene = new List<GameObject>();
        internal List<Component> components = new List<Component>();
        public string tag = "Untagged";

        // A prefab is kept out of the scene: only its copies run.
        public GameObject(string name, bool inScene = true)
        {
            this.name = name;
            AddComponent<Transform>();
            if (inScene)
                scene.Add(this);
        }

        /// <summary>
        /// Inactive objects are found too, unlike Unity, which finds only active ones.
        /// </summary>
        public static GameObject Find(string name) => scene.Find(o => o.name == name);

        public Transform transform => (Transform)components[0];

        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        // Tells whether any script had the method.
        public bool SendMessage(string methodName, params object[] args) =>
            GetComponents<MonoBehaviour>().Count(b => b.Call(methodName, args)) > 0;
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform => gameObject.transform;

        public string tag => gameObject.tag;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        public Vector3 eulerAngles
        {
            get => rotation.eulerAngles;
            set => rotation = Quaternion.Euler(value.x, value.y, value.z);
        }

        public Vector3 forward => rotation * Vector3.forward;
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        internal bool Call(string methodName, params object[] args)
        {
            var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
            return method != null;
        }
    }

    // Mass 1; each frame moves it by its velocity.
    public class Rigidbody : Component
    {
        public Vector3 velocity;

        public void AddForce(Vector3 force) => velocity += force * Time.deltaTime;
    }

    public class Collider : Component
    {
    }

    public class Animator : Component
    {
        public Dictionary<string, int> parameters = new Dictionary<string, int>();

        public void SetInteger(string name, int value) => parameters[name] = value;
    }

    public class Sprite : Object
    {
    }
}
