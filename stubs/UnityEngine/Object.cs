// Stand-in for UnityEngine.Object: the base of every engine object; a destroyed object compares equal to null. Destroy/Instantiate/Find* are carried out by Engine.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        string nameValue;
        public virtual string name { get { return nameValue; } set { nameValue = value; } }
        internal bool destroyed;
        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
        public static bool operator ==(Object a, Object b) { bool an = IsNull(a), bn = IsNull(b); return an || bn ? an && bn : ReferenceEquals(a, b); }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public override bool Equals(object o) { return ReferenceEquals(this, o) || (o == null && destroyed); }
        public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
        public override string ToString() { return (name ?? "") + " (" + GetType().FullName + ")"; }
        internal Object ShallowCopy() { return (Object)MemberwiseClone(); }
        internal virtual void OnDestroyAsset() { }

        /// <summary>Destroys at the end of the current frame (or the next Engine.Frame when called between frames), as Unity does.</summary>
        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t) { Engine.ScheduleDestroy(obj, t); }
        public static void DestroyImmediate(Object obj) { Engine.DestroyNow(obj); }
        public static void DontDestroyOnLoad(Object target)
        {
            var go = target as GameObject ?? (target is Component ? ((Component)target).gameObject : null);
            // For a child object, this stub marks that object's root; Unity applies
            // DontDestroyOnLoad only to root objects and logs a warning otherwise.
            if (go != null) go.transform.root.gameObject.dontDestroyOnLoad = true;
        }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Engine.Clone(original, parent, false); }
        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
        public static Object FindObjectOfType(Type type) { return Engine.FindObjects(type).FirstOrDefault(); }
        public static T[] FindObjectsOfType<T>() where T : Object { return Engine.FindObjects(typeof(T)).Cast<T>().ToArray(); }
    }
}
