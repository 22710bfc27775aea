// Stand-in for Unity's GameObject/Component/Behaviour/MonoBehaviour model: components live on GameObjects, message methods (Awake, OnEnable, Start, Update, ...) are found by reflection and driven by Engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfValue = true;
        internal bool dontDestroyOnLoad;
        internal bool isAsset; // a prefab loaded from Resources or an AssetBundle: not in the scene, never active
        Transform transformValue;
        public int layer { get; set; }
        /// <summary>
        /// Any string is accepted as a tag here, while Unity throws when the tag is not defined in
        /// the tag manager.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        /// <summary>
        /// Always gives the active scene in this stub, whereas Unity gives the scene the object
        /// belongs to.
        /// </summary>
        public SceneManagement.Scene scene { get { return SceneManagement.SceneManager.GetActiveScene(); } }

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, new Type[0]) { }
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            bool rect = components != null && components.Any(t => typeof(RectTransform).IsAssignableFrom(t));
            transformValue = rect ? new RectTransform() : new Transform();
            transformValue.gameObject = this;
            this.components.Add(transformValue);
            Engine.Register(this);
            if (components != null) foreach (var t in components) if (!typeof(Transform).IsAssignableFrom(t)) AddComponent(t);
        }

        public Transform transform { get { return transformValue; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return activeSelfValue; } }
        public bool activeInHierarchy
        {
            get
            {
                if (destroyed || isAsset || !activeSelfValue) return false;
                var p = transformValue.parentValue;
                return p == null || p.gameObject.activeInHierarchy;
            }
        }

        public void SetActive(bool value)
        {
            if (value == activeSelfValue || destroyed) return;
            bool was = activeInHierarchy;
            activeSelfValue = value;
            bool now = activeInHierarchy;
            if (was != now) Engine.HierarchyActiveChanged(this, now);
        }

        public Component AddComponent(Type type)
        {
            if (type == null) throw new ArgumentNullException("type");
            if (typeof(Transform).IsAssignableFrom(type))
            {
                if (type == typeof(RectTransform) && !(transformValue is RectTransform)) ReplaceTransform(new RectTransform());
                return transformValue;
            }
            foreach (RequireComponent rc in type.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (var t in new[] { rc.m_Type0, rc.m_Type1, rc.m_Type2 })
                    if (t != null && GetComponent(t) == null) AddComponent(t);
            var c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            Engine.ComponentAdded(c);
            return c;
        }
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        void ReplaceTransform(Transform newTransform)
        {
            var old = transformValue;
            newTransform.gameObject = this;
            newTransform.localPosition = old.localPosition; newTransform.localRotation = old.localRotation; newTransform.localScale = old.localScale;
            newTransform.parentValue = old.parentValue;
            if (old.parentValue != null) { int i = old.parentValue.children.IndexOf(old); old.parentValue.children[i] = newTransform; }
            newTransform.children.AddRange(old.children);
            foreach (var ch in newTransform.children) ch.parentValue = newTransform;
            components[components.IndexOf(old)] = newTransform;
            transformValue = newTransform;
            old.destroyed = true;
        }

        public Component GetComponent(Type type)
        {
            // A destroyed GameObject gives null here, while Unity throws a
            // MissingReferenceException when a destroyed object is used.
            if (destroyed || type == null) return null;
            foreach (var c in components) if (!c.destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }
        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(string type)
        {
            foreach (var c in components) if (!c.destroyed && (c.GetType().Name == type || c.GetType().FullName == type)) return c;
            return null;
        }
        public Component[] GetComponents(Type type) { return components.Where(c => !c.destroyed && type.IsInstanceOfType(c)).ToArray(); }
        public T[] GetComponents<T>() { return components.Where(c => !c.destroyed && c is T).Cast<T>().ToArray(); }
        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) return null;
            var c = GetComponent(type);
            if (c != null) return c;
            foreach (var ch in transformValue.children.ToArray())
            {
                c = ch.gameObject.GetComponentInChildren(type, includeInactive);
                if (c != null) return c;
            }
            return null;
        }
        public T GetComponentInChildren<T>() { return (T)(object)GetComponentInChildren(typeof(T), false); }
        public Component[] GetComponentsInChildren(Type type, bool includeInactive)
        {
            var list = new List<Component>();
            CollectInChildren(type, includeInactive, list);
            return list.ToArray();
        }
        void CollectInChildren(Type type, bool includeInactive, List<Component> list)
        {
            if (!includeInactive && !activeInHierarchy) return;
            list.AddRange(GetComponents(type));
            foreach (var ch in transformValue.children.ToArray()) ch.gameObject.CollectInChildren(type, includeInactive, list);
        }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren(typeof(T), false).Cast<T>().ToArray(); }
        /// <summary>
        /// Parents are searched whether or not they are active, while Unity's GetComponentInParent
        /// without includeInactive skips inactive GameObjects.
        /// </summary>
        public Component GetComponentInParent(Type type)
        {
            for (var t = transformValue; t != null; t = t.parentValue) { var c = t.gameObject.GetComponent(type); if (c != null) return c; }
            return null;
        }
        public T GetComponentInParent<T>() { return (T)(object)GetComponentInParent(typeof(T)); }

        public bool CompareTag(string tag) { return this.tag == tag; }

        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            if (destroyed) return;
            bool found = false;
            foreach (var c in components.ToArray())
                if (!c.destroyed && c is MonoBehaviour) found |= Engine.InvokeMessage(c, methodName, value);
            if (!found && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            if (name.Contains("/"))
            {
                var parts = name.Trim('/').Split('/');
                foreach (var go in Engine.LiveObjects())
                    if (go.transform.parentValue == null && go.name == parts[0] && go.activeInHierarchy)
                    {
                        var t = parts.Length == 1 ? go.transform : go.transform.Find(string.Join("/", parts, 1, parts.Length - 1));
                        if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                    }
                return null;
            }
            foreach (var go in Engine.LiveObjects()) if (go.name == name && go.activeInHierarchy) return go;
            return null;
        }
    }

    public class Component : Object
    {
        internal GameObject go;
        internal bool awoken, started, enabledCalled;
        public GameObject gameObject { get { return go; } internal set { go = value; } }
        public Transform transform { get { return go == null ? null : go.transform; } }
        public override string name { get { return go == null ? base.name : go.name; } set { if (go != null) go.name = value; else base.name = value; } }
        public string tag { get { return go.tag; } set { go.tag = value; } }
        public Component GetComponent(Type type) { return go.GetComponent(type); }
        public T GetComponent<T>() { return go.GetComponent<T>(); }
        public T[] GetComponents<T>() { return go.GetComponents<T>(); }
        public T GetComponentInChildren<T>() { return go.GetComponentInChildren<T>(); }
        public T GetComponentInParent<T>() { return go.GetComponentInParent<T>(); }
        public bool CompareTag(string tag) { return go.CompareTag(tag); }
    }

    public class Behaviour : Component
    {
        internal bool enabledValue = true;
        public bool enabled
        {
            get { return enabledValue; }
            set { if (enabledValue == value) return; enabledValue = value; Engine.EnabledChanged(this); }
        }
        public bool isActiveAndEnabled { get { return enabledValue && go != null && go.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (!isActiveAndEnabled || destroyed)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            return Engine.StartCoroutine(this, routine, null);
        }
        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
        public Coroutine StartCoroutine(string methodName, object value)
        {
            var m = Engine.FindMethod(GetType(), methodName, value == null ? 0 : 1) ?? Engine.FindMethod(GetType(), methodName, 1);
            if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
            var e = (IEnumerator)m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
            if (!isActiveAndEnabled) return null;
            return Engine.StartCoroutine(this, e, methodName);
        }
        public void StopCoroutine(Coroutine routine) { Engine.StopCoroutine(this, routine); }
        public void StopCoroutine(IEnumerator routine) { Engine.StopCoroutine(this, routine); }
        public void StopCoroutine(string methodName) { Engine.StopCoroutine(this, methodName); }
        public void StopAllCoroutines() { Engine.StopAllCoroutines(this); }

        public void Invoke(string methodName, float time) { Engine.AddInvoke(this, methodName, time, -1); }
        public void CancelInvoke(string methodName) { Engine.CancelInvoke(this, methodName); }
        public bool IsInvoking(string methodName) { return Engine.IsInvoking(this, methodName); }
    }
}
