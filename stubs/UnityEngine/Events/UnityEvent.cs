// Stand-in for UnityEngine.Events: UnityAction delegates and UnityEvent/UnityEvent<T0> holding runtime listeners (AddListener/RemoveListener/Invoke).
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    [Serializable]
    public abstract class UnityEventBase
    {
        internal readonly List<Delegate> listeners = new List<Delegate>();
        internal void Add(Delegate d) { if (d != null) listeners.Add(d); }
        internal void Remove(Delegate d) { int i = listeners.LastIndexOf(d); if (i >= 0) listeners.RemoveAt(i); }
    }
    [Serializable] public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) { Add(call); }
        public void RemoveListener(UnityAction call) { Remove(call); }
        /// <summary>
        /// Only runtime listeners exist here. Unity's Invoke also calls persistent listeners set up
        /// in the Inspector.
        /// </summary>
        public void Invoke() { foreach (UnityAction d in listeners.ToArray()) d(); }
    }
    [Serializable] public class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) { Add(call); }
        public void RemoveListener(UnityAction<T0> call) { Remove(call); }
        public void Invoke(T0 arg0) { foreach (UnityAction<T0> d in listeners.ToArray()) d(arg0); }
    }
}
