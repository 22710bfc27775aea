// Stand-in for UnityEngine.Object: the base of every engine object; a destroyed object compares equal to null.
namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
        internal bool destroyed;
        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
        public static bool operator ==(Object a, Object b) { bool an = IsNull(a), bn = IsNull(b); return an || bn ? an && bn : ReferenceEquals(a, b); }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public override bool Equals(object o) { return ReferenceEquals(this, o) || (o == null && destroyed); }
        public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
        public override string ToString() { return (name ?? "") + " (" + GetType().FullName + ")"; }
    }
}
