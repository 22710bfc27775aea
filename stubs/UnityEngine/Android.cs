// Stand-in for Unity's Android bridge (AndroidJavaClass/AndroidJavaObject/AndroidJavaProxy/AndroidJNI): every call is recorded in AndroidJavaObject.Calls
// (class name, method, arguments, static or not) and answers an empty value: default(T) for value types, "" for strings, null for other reference types
// (GetStatic<AndroidJavaObject>("currentActivity") gives an AndroidJavaObject of class "com.unity3d.player.UnityPlayerActivity" standing for the activity).
// A test can preset answers with AndroidJavaObject.Answers["Method"] = value (or "ClassName.Method").
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class AndroidCall
    {
        public string ClassName;
        public string Method;
        public object[] Args;
        public bool IsStatic;
        /// <summary>"call", "get" or "set" (Get/GetStatic and Set/SetStatic are recorded too).</summary>
        public string Kind;
        public override string ToString() { return (IsStatic ? "static " : "") + ClassName + "." + Method + "(" + string.Join(", ", Array.ConvertAll(Args ?? new object[0], a => a == null ? "null" : a.ToString())) + ")"; }
    }

    public class AndroidJavaObject : IDisposable
    {
        /// <summary>Every call made through AndroidJavaClass/AndroidJavaObject (and the constructors, as Method "&lt;init&gt;"), in order. Cleared by Engine.Reset.</summary>
        public static readonly List<AndroidCall> Calls = new List<AndroidCall>();
        /// <summary>Preset answers for Call&lt;T&gt;/CallStatic&lt;T&gt;/Get&lt;T&gt;/GetStatic&lt;T&gt;, keyed by "Method" or "ClassName.Method"; a Func&lt;object[], object&gt; value is called with the arguments.</summary>
        public static readonly Dictionary<string, object> Answers = new Dictionary<string, object>();
        public const string ActivityClassName = "com.unity3d.player.UnityPlayerActivity";

        public string ClassName { get; private set; }
        readonly Dictionary<string, object> fields = new Dictionary<string, object>();

        public AndroidJavaObject(string className, params object[] args) : this(className, false) { Record("<init>", args, false, "call"); }
        internal AndroidJavaObject(string className, bool noRecord) { ClassName = className; }

        internal void Record(string method, object[] args, bool isStatic, string kind)
        {
            lock (Calls) Calls.Add(new AndroidCall { ClassName = ClassName, Method = method, Args = args ?? new object[0], IsStatic = isStatic, Kind = kind });
        }
        T Answer<T>(string method, object[] args)
        {
            object v;
            lock (Calls)
                if (!Answers.TryGetValue(ClassName + "." + method, out v) && !Answers.TryGetValue(method, out v)) v = null;
            var f = v as Func<object[], object>;
            if (f != null) v = f(args);
            if (v is T) return (T)v;
            if (v != null) try { return (T)Convert.ChangeType(v, typeof(T)); } catch (Exception) { }
            if (typeof(T) == typeof(AndroidJavaObject) && method == "currentActivity") return (T)(object)new AndroidJavaObject(ActivityClassName, true);
            if (typeof(T) == typeof(string)) return (T)(object)"";
            return default(T);
        }

        public void Call(string methodName, params object[] args) { Record(methodName, args, false, "call"); }
        public T Call<T>(string methodName, params object[] args) { Record(methodName, args, false, "call"); return Answer<T>(methodName, args); }
        public void CallStatic(string methodName, params object[] args) { Record(methodName, args, true, "call"); }
        public T CallStatic<T>(string methodName, params object[] args) { Record(methodName, args, true, "call"); return Answer<T>(methodName, args); }
        public T Get<T>(string fieldName)
        {
            Record(fieldName, null, false, "get");
            object v; if (fields.TryGetValue(fieldName, out v) && v is T) return (T)v;
            return Answer<T>(fieldName, new object[0]);
        }
        public void Set<T>(string fieldName, T val) { Record(fieldName, new object[] { val }, false, "set"); fields[fieldName] = val; }
        public T GetStatic<T>(string fieldName)
        {
            Record(fieldName, null, true, "get");
            object v; if (fields.TryGetValue(fieldName, out v) && v is T) return (T)v;
            return Answer<T>(fieldName, new object[0]);
        }
        public void SetStatic<T>(string fieldName, T val) { Record(fieldName, new object[] { val }, true, "set"); fields[fieldName] = val; }
        public IntPtr GetRawObject() { return IntPtr.Zero; }
        public IntPtr GetRawClass() { return IntPtr.Zero; }
        public void Dispose() { }
        public override string ToString() { return ClassName; }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className, true) { }
    }

    public class AndroidJavaProxy
    {
        public readonly AndroidJavaClass javaInterface;
        public AndroidJavaProxy(string javaInterface) { this.javaInterface = new AndroidJavaClass(javaInterface); }
        public AndroidJavaProxy(AndroidJavaClass javaInterface) { this.javaInterface = javaInterface; }
        public virtual AndroidJavaObject Invoke(string methodName, object[] args)
        {
            var m = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
            if (m != null) { var r = m.Invoke(this, args); return r as AndroidJavaObject; }
            return null;
        }
        public virtual AndroidJavaObject Invoke(string methodName, AndroidJavaObject[] javaArgs) { return Invoke(methodName, (object[])javaArgs); }
    }

    public class AndroidJavaException : Exception { public AndroidJavaException(string message) : base(message) { } }

    public static class AndroidJNI
    {
        public static int AttachCurrentThread() { return 0; }
        public static int DetachCurrentThread() { return 0; }
        public static IntPtr FindClass(string name) { return IntPtr.Zero; }
        public static IntPtr ExceptionOccurred() { return IntPtr.Zero; }
        public static void ExceptionClear() { }
    }
    public static class AndroidJNIHelper
    {
        public static bool debug { get; set; }
    }
}
