// Stand-in for Unity's Android bridge (AndroidJavaClass/AndroidJavaObject): every call is recorded in AndroidJavaObject.Calls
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
        /// <summary>"call" or "get" (GetStatic is recorded too).</summary>
        public string Kind;
        public override string ToString() { return (IsStatic ? "static " : "") + ClassName + "." + Method + "(" + string.Join(", ", Array.ConvertAll(Args ?? new object[0], a => a == null ? "null" : a.ToString())) + ")"; }
    }

    public class AndroidJavaObject : IDisposable
    {
        /// <summary>Every call made through AndroidJavaClass/AndroidJavaObject, in order. Cleared by Engine.Reset.</summary>
        public static readonly List<AndroidCall> Calls = new List<AndroidCall>();
        /// <summary>Preset answers for Call&lt;T&gt;/GetStatic&lt;T&gt;, keyed by "Method" or "ClassName.Method"; a Func&lt;object[], object&gt; value is called with the arguments.</summary>
        public static readonly Dictionary<string, object> Answers = new Dictionary<string, object>();
        public const string ActivityClassName = "com.unity3d.player.UnityPlayerActivity";

        public string ClassName { get; private set; }

        internal AndroidJavaObject(string className) { ClassName = className; }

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
            if (typeof(T) == typeof(AndroidJavaObject) && method == "currentActivity") return (T)(object)new AndroidJavaObject(ActivityClassName);
            if (typeof(T) == typeof(string)) return (T)(object)"";
            return default(T);
        }

        public void Call(string methodName, params object[] args) { Record(methodName, args, false, "call"); }
        /// <summary>
        /// Any method name is accepted and answered; Unity throws an AndroidJavaException when the
        /// Java method does not exist.
        /// </summary>
        public T Call<T>(string methodName, params object[] args) { Record(methodName, args, false, "call"); return Answer<T>(methodName, args); }
        public T GetStatic<T>(string fieldName)
        {
            Record(fieldName, null, true, "get");
            return Answer<T>(fieldName, new object[0]);
        }
        /// <summary>
        /// Does nothing here, while Unity releases the Java object reference.
        /// </summary>
        public void Dispose() { }
        public override string ToString() { return ClassName; }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
