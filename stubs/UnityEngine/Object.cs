// Stand-in for the Unity engine's Object, GameObject, Component, Behaviour, Collider and Collision:
// only what the scripts and the host call, doing what the engine does for those calls.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        /// <summary>Copies a GameObject (or a component's GameObject) with its hierarchy and components.</summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            Copy(source, map);
            // Fields that point into the copied hierarchy point to the copies.
            foreach (Object copy in map.Values)
            {
                if (!(copy is Component) || copy is Transform) continue;
                for (Type t = copy.GetType(); t != typeof(Object); t = t.BaseType)
                {
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (f.GetValue(copy) is Object value && map.ContainsKey(value)) f.SetValue(copy, map[value]);
                    }
                }
            }
            return (T)map[original];
        }

        static GameObject Copy(GameObject source, Dictionary<Object, Object> map)
        {
            // The copy keeps the source's name, unlike Unity, which appends (Clone) to the name of
            // the copied root.
            GameObject go = new GameObject(source.name);
            go.tag = source.tag;
            go.activeSelf = source.activeSelf;
            go.transform.localScale = source.transform.localScale;
            go.transform.localPosition = source.transform.localPosition;
            map[source] = go;
            map[source.transform] = go.transform;
            foreach (Component c in source.components)
            {
                if (c is Transform) continue;
                Component clone = (Component)c.MemberwiseClone();
                if (clone is MonoBehaviour mb) mb.awoken = mb.enableCalled = mb.started = false;
                // The clone goes straight into the list without Refresh, so an active copy gets no
                // Awake or OnEnable until its active state or enabled flag changes. Unity instead
                // calls Awake and OnEnable on an active copy during Instantiate.
                go.components.Add(clone);
                map[c] = clone;
            }
            for (int i = 0; i < source.transform.childCount; i++)
            {
                Copy(source.transform.GetChild(i).gameObject, map).transform.SetParent(go.transform);
            }
            return go;
        }

        /// <summary>Only GameObjects are destroyed here: detached, deactivated, then equal to null.</summary>
        public static void Destroy(Object obj)
        {
            // A component fails this cast, and the object counts as destroyed at once, so == null
            // is true immediately. Unity also destroys components, and it delays the actual
            // destruction until after the current frame's update loop.
            GameObject go = (GameObject)obj;
            go.transform.SetParent(null);
            go.SetActive(false);
            MarkDestroyed(go);
        }

        static void MarkDestroyed(GameObject go)
        {
            go.destroyed = true;
            foreach (Component c in go.components) c.destroyed = true;
            for (int i = 0; i < go.transform.childCount; i++) MarkDestroyed(go.transform.GetChild(i).gameObject);
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other) { return ReferenceEquals(this, other) || (other == null && destroyed); }
        public override int GetHashCode() { return base.GetHashCode(); }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public Transform transform;
        public bool activeSelf { get; internal set; }

        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            transform = AddComponent<Transform>();
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (activeSelf == value) return;
            bool was = activeInHierarchy;
            activeSelf = value;
            if (was != activeInHierarchy) Propagate();
        }

        // Awake, OnEnable or OnDisable down the part of the hierarchy whose state changed.
        void Propagate()
        {
            foreach (Component c in components.ToArray()) (c as MonoBehaviour)?.Refresh();
            foreach (Transform child in transform.children.ToArray())
            {
                if (child.gameObject.activeSelf) child.gameObject.Propagate();
            }
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component c in components) if (c is T found) return found;
            return null;
        }

        public T AddComponent<T>() where T : Component
        {
            T c = (T)Activator.CreateInstance(typeof(T), true);
            c.gameObject = this;
            components.Add(c);
            (c as MonoBehaviour)?.Refresh();
            return c;
        }

        /// <summary>For the host: calls the method on every MonoBehaviour that has it.</summary>
        public void SendMessage(string methodName, object value)
        {
            bool received = false;
            foreach (Component c in components.ToArray())
            {
                if (c is MonoBehaviour mb && mb.Send(methodName, value)) received = true;
            }
            if (!received) Debug.LogWarning("SendMessage " + methodName + " has no receiver!");
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        bool _enabled = true;

        public bool enabled
        {
            get { return _enabled; }
            set
            {
                _enabled = value;
                (this as MonoBehaviour)?.Refresh();
            }
        }
    }

    public class Collider : Behaviour
    {
    }

    public class Collision
    {
        public GameObject gameObject;

        public Collision(GameObject gameObject)
        {
            this.gameObject = gameObject;
        }
    }
}
