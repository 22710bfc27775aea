// Stand-in for Unity's yield instructions (Coroutine, WaitForSeconds, WaitForEndOfFrame, WaitForFixedUpdate, AsyncOperation, CustomYieldInstruction ...): Engine's coroutine pass interprets them.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal string methodName;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object waitingFor;
        internal bool waiting;
        internal int resumeFrame;
        internal double resumeTime;
        internal bool done;
        internal Coroutine() { }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }
    public sealed class WaitForEndOfFrame : YieldInstruction { }
    public sealed class WaitForFixedUpdate : YieldInstruction { }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public virtual void Reset() { }
    }

    /// <summary>An operation that finishes later. Subclasses (ResourceRequest, AssetBundleRequest, UnityWebRequestAsyncOperation, ...)
    /// set doneCheck/progressCheck, or call SetDone(); Engine polls it each frame and raises completed once it is done.</summary>
    public class AsyncOperation : YieldInstruction
    {
        internal Func<bool> doneCheck;
        internal Func<float> progressCheck;
        internal Action onDone;
        bool doneFlag, completedRaised;
        Action<AsyncOperation> completedHandlers;

        public AsyncOperation() { Engine.TrackOperation(this); }
        internal void SetDone() { doneFlag = true; }
        public bool isDone { get { if (!doneFlag && doneCheck != null && doneCheck()) doneFlag = true; return doneFlag; } }
        public float progress { get { return isDone ? 1f : progressCheck != null ? progressCheck() : 0f; } }
        /// <summary>
        /// Has no effect here; in Unity, false holds a scene load at progress 0.9 with isDone
        /// false.
        /// </summary>
        public bool allowSceneActivation { get; set; } = true;
        public event Action<AsyncOperation> completed
        {
            add { if (completedRaised) value(this); else completedHandlers += value; }
            remove { completedHandlers -= value; }
        }
        /// <summary>Called by Engine on the main thread; returns true once the operation is done and its callbacks ran.</summary>
        internal bool Poll()
        {
            if (completedRaised) return true;
            if (!isDone) return false;
            completedRaised = true;
            if (onDone != null) try { onDone(); } catch (Exception e) { Debug.LogException(e); }
            var h = completedHandlers; completedHandlers = null;
            if (h != null) try { h(this); } catch (Exception e) { Debug.LogException(e); }
            return true;
        }
    }
}
