// Stand-in for the Unity engine (UnityEngine): objects, game objects, transforms and scripts,
// written from what the scripts in src/ call. Engine.cs drives them frame by frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        // A destroyed object compares equal to null, as in the engine.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null, bNull = (object)b == null;
            if (aNull || bNull) return (aNull || a.destroyed) && (bNull || b.destroyed);
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other) { return this == other as Object; }
        public override int GetHashCode() { return base.GetHashCode(); }

        // Takes effect at the end of the frame; the object's pending Invokes are cancelled.
        public static void Destroy(Object obj)
        {
            // Anything but a GameObject is ignored, unlike Unity, where destroying a component
            // removes it from its object.
            if (obj is GameObject go) Engine.destroyQueue.Add(go);
        }

        // Copies the object with its children and their components; references inside the copy point at the copies.
        public static T Instantiate<T>(T original) where T : Object
        {
            var copies = new Dictionary<Object, Object>();
            // The original is cast to GameObject, so passing a component throws here, unlike
            // Unity, which copies the component's whole object and returns the copied component.
            var copy = CopyTree((GameObject)(Object)original, null, copies);
            foreach (var c in copies.Values.OfType<MonoBehaviour>()) Remap(c, copies);
            if (copy.activeInHierarchy) Engine.Activate(copy);
            return (T)(Object)copy;
        }

        static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> copies)
        {
            var copy = new GameObject(parent == null ? source.name + "(Clone)" : source.name);
            copy.tag = source.tag;
            copy.activeSelf = source.activeSelf;
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localScale = source.transform.localScale;
            if (parent != null) copy.transform.SetParent(parent);
            copies[source] = copy;
            copies[source.transform] = copy.transform;
            foreach (var c in source.components.Skip(1))
            {
                var cc = (Component)c.MemberwiseClone();
                cc.gameObject = copy;
                cc.Copied();
                copy.components.Add(cc);
                copies[c] = cc;
            }
            foreach (var child in source.transform.children) CopyTree(child.gameObject, copy.transform, copies);
            return copy;
        }

        static void Remap(MonoBehaviour script, Dictionary<Object, Object> copies)
        {
            foreach (var f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                if (f.GetValue(script) is Object o && copies.TryGetValue(o, out var copy)) f.SetValue(script, copy);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        internal virtual void Copied() { }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    /// <summary>
    /// Derives from Component, not Behaviour as in Unity, so scripts have no enabled flag and every
    /// script on an active object gets Update.
    /// </summary>
    public class MonoBehaviour : Component
    {
        internal bool awoken, started;

        internal override void Copied() { awoken = started = false; }

        // Calls the method of that name, private ones too, after that much game time.
        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add(new Engine.Pending { script = this, method = methodName, due = Time.time + time, order = Engine.invokeCount++ });
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public Transform transform { get; }
        public bool activeSelf { get; internal set; } = true;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.scene.Add(this);
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        // Awake and OnEnable run for the scripts that become active in the hierarchy.
        public void SetActive(bool value)
        {
            if (activeSelf == value) return;
            bool was = activeInHierarchy;
            // Deactivating sends no OnDisable, unlike Unity.
            activeSelf = value;
            if (!was && activeInHierarchy) Engine.Activate(this);
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            if (c is MonoBehaviour script && activeInHierarchy) Engine.Wake(script);
            return c;
        }

        public void SendMessage(string methodName)
        {
            foreach (var script in components.OfType<MonoBehaviour>().ToList()) Engine.Call(script, methodName);
        }

        // Active objects only, by name or by a path "a/b" whose last names are the object and its parents.
        public static GameObject Find(string path)
        {
            var names = path.Trim('/').Split('/');
            foreach (var go in Engine.scene)
            {
                if (!go.activeInHierarchy) continue;
                var t = go.transform;
                int i = names.Length - 1;
                while (i >= 0 && t != null && t.gameObject.name == names[i]) { t = t.parent; i--; }
                if (i < 0) return go;
            }
            return null;
        }
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 lossyScale
        {
            get { return parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale); }
        }

        public Vector3 position
        {
            // Position uses only scale, because there is no rotation here; Unity's Transform also
            // applies the parents' rotation.
            get { return parentTransform == null ? localPosition : parentTransform.position + Vector3.Scale(parentTransform.lossyScale, localPosition); }
            set
            {
                if (parentTransform == null) { localPosition = value; return; }
                Vector3 d = value - parentTransform.position, s = parentTransform.lossyScale;
                localPosition = new Vector3(d.x / s.x, d.y / s.y, d.z / s.z);
            }
        }

        // Setting the parent keeps the world position.
        public Transform parent
        {
            get { return parentTransform; }
            set { var p = position; SetParent(value); position = p; }
        }

        internal void SetParent(Transform value)
        {
            if (parentTransform != null) parentTransform.children.Remove(this);
            parentTransform = value;
            if (value != null) value.children.Add(this);
        }

        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }
    }
}
