// Stand-in for the Unity engine: objects, components and the messages the engine sends them.
// No parent/child hierarchy: local values are the world values.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
        internal bool destroyed;

        internal virtual bool Alive => !destroyed;

        public static void Destroy(Object obj)
        {
            if ((object)obj != null) Engine.destroyQueue.Add(obj);
        }

        // A destroyed object equals null, as in Unity.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || !a.Alive;
            bool bNull = (object)b == null || !b.Alive;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object obj) => obj != null;
        public override bool Equals(object other) => ReferenceEquals(this, other);
        public override int GetHashCode() => base.GetHashCode();
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public int layer;
        public Transform transform { get; }
        internal readonly List<Component> components = new List<Component>();
        internal bool loaded;
        bool active = true;

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            SceneManagement.SceneManager.objects.Add(this);
        }

        public bool activeSelf => active;

        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            if (!value) Engine.StopCoroutines(this);
            foreach (var c in components.ToArray())
                if (c is MonoBehaviour mb) mb.Refresh();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            // Components a class requires come with it, as in Unity.
            foreach (RequireComponent r in typeof(T).GetCustomAttributes(typeof(RequireComponent), true))
                foreach (var type in r.types)
                    if (type != null && !components.Exists(type.IsInstanceOfType))
                        typeof(GameObject).GetMethod(nameof(AddComponent)).MakeGenericMethod(type).Invoke(this, null);
            var c = new T();
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour mb) mb.Refresh();
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (var c in components)
                if (c is T t && !c.destroyed) return t;
            return default;
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (var go in SceneManagement.SceneManager.objects)
                if (go.active && !go.destroyed && go.tag == tag) return go;
            return null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        internal override bool Alive => !destroyed && !gameObject.destroyed;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public bool CompareTag(string t) => gameObject.tag == t;
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;

        public bool enabled
        {
            get => isEnabled;
            set
            {
                if (isEnabled == value) return;
                isEnabled = value;
                if (this is MonoBehaviour mb) mb.Refresh();
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        bool awake, live;
        internal bool started;

        // Awake once the object is active, OnEnable/OnDisable as the enabled state changes.
        // Objects made by the host get their first messages when the frame loop first sees them.
        internal void Refresh()
        {
            if (!gameObject.loaded || destroyed) return;
            bool on = gameObject.activeSelf;
            if (on && !awake)
            {
                awake = true;
                Engine.Send(this, "Awake");
            }
            bool should = on && enabled;
            if (should && !live)
            {
                live = true;
                Engine.Send(this, "OnEnable");
            }
            else if (!should && live)
            {
                live = false;
                Engine.Send(this, "OnDisable");
            }
        }

        internal bool IsLive => live && !destroyed;

        public void Invoke(string methodName, float time) => Engine.invokes.Add(new Engine.Call(this, methodName, Time.time + time));

        public Coroutine StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Engine.Send(this, methodName));

        public Coroutine StartCoroutine(IEnumerator routine) => Engine.Start(this, routine);

        public static void print(object message) => Debug.Log(message);
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal object wait;
        internal float frame;
    }

    [AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public class HideInInspector : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        internal readonly Type[] types;
        /// <summary>
        /// Takes up to two types here; Unity's attribute also has a three-type form.
        /// </summary>
        public RequireComponent(Type a, Type b = null) { types = new[] { a, b }; }
    }
}
