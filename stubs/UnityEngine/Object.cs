// Stand-in for the Unity engine (not Unity itself): the object model that the game's scripts
// call, with Unity's names and meaning. Engine.cs runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public string name { get; set; }

        /// <summary>
        /// Only a GameObject is accepted, and the clone starts active whatever the template's
        /// state; Unity also takes a component and keeps the active state. MemberwiseClone leaves
        /// each cloned component sharing the template's lists and object references, where Unity
        /// copies fields and points references to the template's own parts at the clone's.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var template = (GameObject)original;
            var copy = new GameObject(template.name + "(Clone)", false) { tag = template.tag };
            foreach (var component in template.components)
            {
                var clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                if (clone is MonoBehaviour behaviour) behaviour.started = false;
                if (clone is Transform transform) copy.transform = transform;
                copy.components.Add(clone);
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        public static void Destroy(Object obj)
        {
            if (obj is not null) Engine.destroyed.Add(obj);
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public override bool Equals(object other) => other is Object obj ? this == obj : other == null && destroyed;

        public override int GetHashCode() => base.GetHashCode();
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();

        public string tag { get; set; } = "Untagged";

        public bool active { get; set; } = true;

        public Transform transform { get; internal set; }

        public GameObject(string name) : this(name, true)
        {
        }

        internal GameObject(string name, bool withTransform)
        {
            this.name = name;
            Engine.objects.Add(this);
            if (withTransform) transform = AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

        /// <summary>
        /// With no receiver nothing happens; Unity's default reports an error.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
                Engine.Call(behaviour, methodName, value);
        }

        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.active && o.name == name);

        /// <summary>
        /// A tag that was never defined gives null here, where Unity throws.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) => Engine.objects.FirstOrDefault(o => o.active && o.tag == tag);

        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.objects.Where(o => o.active && o.tag == tag).ToArray();

        public static GameObject FindWithTag(string tag) => FindGameObjectWithTag(tag);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public GUIText guiText => GetComponent<GUIText>();

        public AudioSource audio => GetComponent<AudioSource>();

        public Rigidbody rigidbody => GetComponent<Rigidbody>();

        public Component GetComponent(Type type) => gameObject.GetComponent(type);

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }

        public Quaternion rotation { get; set; } = Quaternion.identity;
    }

    public class Behaviour : Component
    {
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal float resumeAt;
        internal int frame;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);

        public Coroutine StartCoroutine(string methodName) =>
            StartCoroutine((IEnumerator)GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null));

        public Coroutine StartCoroutine_Auto(IEnumerator routine) => StartCoroutine(routine);

        public static void print(object message) => Engine.Print(message + "");
    }
}
