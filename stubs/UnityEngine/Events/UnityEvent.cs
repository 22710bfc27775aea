// Stand-in for UnityEngine.Events: UnityAction delegates and UnityEvent/UnityEvent<T..> holding runtime listeners (AddListener/RemoveListener/RemoveAllListeners/Invoke).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);
    public delegate void UnityAction<T0, T1, T2>(T0 arg0, T1 arg1, T2 arg2);
    public delegate void UnityAction<T0, T1, T2, T3>(T0 arg0, T1 arg1, T2 arg2, T3 arg3);
    public enum PersistentListenerMode { EventDefined = 0, Void = 1, Object = 2, Int = 3, Float = 4, String = 5, Bool = 6 }
    public enum UnityEventCallState { Off = 0, EditorAndRuntime = 1, RuntimeOnly = 2 }

    [Serializable]
    public abstract class UnityEventBase
    {
        internal readonly List<Delegate> listeners = new List<Delegate>();
        internal void Add(Delegate d) { if (d != null) listeners.Add(d); }
        internal void Remove(Delegate d) { int i = listeners.LastIndexOf(d); if (i >= 0) listeners.RemoveAt(i); }
        public void RemoveAllListeners() { listeners.Clear(); }
        public int GetPersistentEventCount() { return 0; }
        public string GetPersistentMethodName(int index) { return ""; }
        public Object GetPersistentTarget(int index) { return null; }
        public void SetPersistentListenerState(int index, UnityEventCallState state) { }
        /// <summary>Number of runtime listeners (stand-in helper).</summary>
        public int ListenerCount { get { return listeners.Count; } }
        internal void Fire(params object[] args)
        {
            foreach (var d in listeners.ToArray()) d.DynamicInvoke(args);
        }
        public static MethodInfo GetValidMethodInfo(object obj, string functionName, Type[] argumentTypes) { return obj.GetType().GetMethod(functionName, argumentTypes); }
    }
    [Serializable] public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) { Add(call); }
        public void RemoveListener(UnityAction call) { Remove(call); }
        public void Invoke() { foreach (UnityAction d in listeners.ToArray()) d(); }
    }
    [Serializable] public class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) { Add(call); }
        public void RemoveListener(UnityAction<T0> call) { Remove(call); }
        public void Invoke(T0 arg0) { foreach (UnityAction<T0> d in listeners.ToArray()) d(arg0); }
    }
    [Serializable] public class UnityEvent<T0, T1> : UnityEventBase
    {
        public void AddListener(UnityAction<T0, T1> call) { Add(call); }
        public void RemoveListener(UnityAction<T0, T1> call) { Remove(call); }
        public void Invoke(T0 arg0, T1 arg1) { foreach (UnityAction<T0, T1> d in listeners.ToArray()) d(arg0, arg1); }
    }
    [Serializable] public class UnityEvent<T0, T1, T2> : UnityEventBase
    {
        public void AddListener(UnityAction<T0, T1, T2> call) { Add(call); }
        public void RemoveListener(UnityAction<T0, T1, T2> call) { Remove(call); }
        public void Invoke(T0 arg0, T1 arg1, T2 arg2) { foreach (UnityAction<T0, T1, T2> d in listeners.ToArray()) d(arg0, arg1, arg2); }
    }
    [Serializable] public class UnityEvent<T0, T1, T2, T3> : UnityEventBase
    {
        public void AddListener(UnityAction<T0, T1, T2, T3> call) { Add(call); }
        public void RemoveListener(UnityAction<T0, T1, T2, T3> call) { Remove(call); }
        public void Invoke(T0 arg0, T1 arg1, T2 arg2, T3 arg3) { foreach (UnityAction<T0, T1, T2, T3> d in listeners.ToArray()) d(arg0, arg1, arg2, arg3); }
    }
}
