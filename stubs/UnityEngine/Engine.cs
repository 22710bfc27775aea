// The stand-in's own frame loop (not a Unity API): keeps the live GameObjects, calls Awake/OnEnable/Start/Update/LateUpdate/OnDisable/OnDestroy
// by reflection, runs coroutines and Invoke timers, carries out Destroy, and advances Time. Used by the host program (player/) and by tests.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public static class Engine
    {
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<AsyncOperation> operations = new List<AsyncOperation>();
        static readonly List<KeyValuePair<Object, double>> pendingDestroys = new List<KeyValuePair<Object, double>>();
        static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
        static readonly ConcurrentDictionary<string, MethodInfo> methodCache = new ConcurrentDictionary<string, MethodInfo>();
        static readonly object opLock = new object();
        static bool inFrame, quitSent;
        static Stopwatch clock = Stopwatch.StartNew();
        static double lastFrameTime;
        internal static int mainThreadId = Thread.CurrentThread.ManagedThreadId;

        class InvokeEntry { public MonoBehaviour owner; public string method; public double at; public float repeat; }

        /// <summary>True once Application.Quit() was called (cleared by Reset).</summary>
        public static bool QuitRequested { get; internal set; }
        /// <summary>True while Engine.Frame() is running.</summary>
        public static bool InFrame { get { return inFrame; } }

        /// <summary>Destroys every object (OnDisable/OnDestroy run), drops coroutines, Invoke timers, pending operations, the PlayerPrefs cache,
        /// the quit flag, recorded Android calls and OpenURL calls, resets Time, and points Application's folders at the given paths
        /// (streamingAssetsPath = dataPath/StreamingAssets, temporaryCachePath = persistentDataPath/cache), creating them.
        /// Application.platform goes back to LinuxEditor, internetReachability to ReachableViaLocalAreaNetwork;
        /// Application.logMessageReceived handlers are cleared.</summary>
        public static void Reset(string dataPath, string persistentDataPath)
        {
            mainThreadId = Thread.CurrentThread.ManagedThreadId;
            foreach (var go in objects.ToArray()) if (!go.destroyed && go.transform.parentValue == null) SafeDestroyNow(go);
            foreach (var go in objects.ToArray()) SafeDestroyNow(go);
            objects.Clear();
            foreach (var c in coroutines) c.done = true;
            coroutines.Clear();
            lock (opLock) operations.Clear();
            pendingDestroys.Clear();
            invokes.Clear();
            QuitRequested = false; quitSent = false; inFrame = false;
            clock = Stopwatch.StartNew(); lastFrameTime = 0;
            Time.ResetValues();
            Application.Configure(Path.GetFullPath(dataPath), Path.GetFullPath(persistentDataPath));
            Application.FlushThreadLogs(true);
            PlayerPrefs.Reload();
            lock (AndroidJavaObject.Calls) { AndroidJavaObject.Calls.Clear(); AndroidJavaObject.Answers.Clear(); }
            Input.Clear();
            SceneManagement.SceneManager.ResetScenes();
        }
        static void SafeDestroyNow(Object o) { try { DestroyNow(o); } catch (Exception e) { Debug.LogException(e); } }

        /// <summary>Runs one frame: Start for new components, Invoke timers, Update, LateUpdate, coroutines, pending async operations,
        /// end-of-frame coroutines, due Destroy calls; then Time.frameCount advances.</summary>
        public static void Frame()
        {
            if (inFrame) throw new InvalidOperationException("Engine.Frame is not reentrant");
            inFrame = true;
            try
            {
                double now = clock.Elapsed.TotalSeconds;
                float dt = (float)(now - lastFrameTime);
                if (Time.frameCount == 0 || dt < 0) dt = 0;
                lastFrameTime = now;
                Time.unscaledDeltaTime = dt;
                Time.unscaledTimeValue += dt;
                float scaledDelta = Math.Min(dt, Time.maximumDeltaTime) * Time.timeScale;
                Time.deltaTime = scaledDelta;
                Time.timeValue += scaledDelta;
                Time.smoothDeltaTime = Time.smoothDeltaTime * 0.8f + scaledDelta * 0.2f;
                Application.FlushThreadLogs(false);

                foreach (var b in Behaviours()) if (!b.started && b.awoken && b.isActiveAndEnabled) RunStart(b);
                RunInvokes();
                // Only Start, Update and LateUpdate are driven each frame. FixedUpdate is never
                // called, whereas Unity calls it on a fixed timestep, possibly several times in
                // one frame.
                foreach (var b in Behaviours()) if (b.started && b.isActiveAndEnabled) CallMessage(b, "Update");
                foreach (var b in Behaviours()) if (b.started && b.isActiveAndEnabled) CallMessage(b, "LateUpdate");
                PollOperations();
                // Coroutines waiting on null or WaitForSeconds resume here, after LateUpdate.
                // Unity resumes them after Update and before LateUpdate.
                RunCoroutines(false);
                PollOperations();
                RunCoroutines(true);
                RunDestroys();
                if (QuitRequested) SendQuit();
                Input.KeysDown.Clear(); Input.KeysUp.Clear(); Input.ButtonsDown.Clear(); Input.ButtonsUp.Clear();
            }
            finally
            {
                Time.frameCount++;
                inFrame = false;
            }
        }

        public static void RunFrames(int n) { for (int i = 0; i < n && !QuitRequested; i++) Frame(); }

        /// <summary>Runs frames (sleeping ~1 ms between them) until done() is true, the timeout passes or Application.Quit() is called; returns done().</summary>
        public static bool RunUntil(Func<bool> done, double timeoutSeconds)
        {
            var sw = Stopwatch.StartNew();
            while (!done())
            {
                if (QuitRequested || sw.Elapsed.TotalSeconds > timeoutSeconds) return done();
                Frame();
                Thread.Sleep(1);
            }
            return true;
        }

        /// <summary>Calls a method by name (no argument or one) on every live MonoBehaviour of active objects that has it.</summary>
        public static void Broadcast(string method, object arg)
        {
            foreach (var b in Behaviours()) if (b.go != null && b.go.activeInHierarchy) InvokeMessage(b, method, arg);
        }

        internal static void SendQuit()
        {
            if (quitSent) return;
            quitSent = true;
            Broadcast("OnApplicationQuit", null);
        }

        // ---- registry & lifecycle ----
        internal static void Register(GameObject go) { objects.Add(go); }
        internal static void Unregister(GameObject go) { go.isAsset = true; objects.Remove(go); }
        internal static List<GameObject> LiveObjects() { return objects.Where(o => !o.destroyed).ToList(); }
        static List<MonoBehaviour> Behaviours()
        {
            var l = new List<MonoBehaviour>();
            foreach (var go in objects.ToArray())
                if (!go.destroyed) foreach (var c in go.components.ToArray()) { var m = c as MonoBehaviour; if (m != null && !m.destroyed) l.Add(m); }
            return l;
        }
        internal static IEnumerable<Object> FindObjects(Type type)
        {
            foreach (var go in LiveObjects())
            {
                if (!go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) yield return go;
                foreach (var c in go.components.ToArray()) if (!c.destroyed && type.IsInstanceOfType(c)) yield return c;
            }
        }

        internal static void ComponentAdded(Component c)
        {
            if (c.go.activeInHierarchy) Activate(c);
        }
        static void Activate(Component c)
        {
            if (!(c is MonoBehaviour)) { c.awoken = true; return; }
            if (!c.awoken) { c.awoken = true; CallMessage(c, "Awake"); }
            var b = (Behaviour)c;
            if (!c.destroyed && b.enabledValue && !c.enabledCalled && c.go.activeInHierarchy) { c.enabledCalled = true; CallMessage(c, "OnEnable"); }
        }
        static void Deactivate(Component c)
        {
            if (c.enabledCalled) { c.enabledCalled = false; CallMessage(c, "OnDisable"); }
        }
        internal static void HierarchyActiveChanged(GameObject go, bool active)
        {
            foreach (var c in go.components.ToArray())
            {
                if (c.destroyed) continue;
                if (active) Activate(c);
                else { Deactivate(c); var mb = c as MonoBehaviour; if (mb != null) StopAllCoroutines(mb); }
            }
            foreach (var ch in go.transform.children.ToArray()) if (ch.gameObject.activeSelfValue) HierarchyActiveChanged(ch.gameObject, active);
        }
        internal static void EnabledChanged(Behaviour b)
        {
            if (b.go == null || b.destroyed || !b.go.activeInHierarchy) return;
            if (b.enabledValue) Activate(b); else Deactivate(b);
        }
        static void RunStart(MonoBehaviour b)
        {
            b.started = true;
            var m = FindMethod(b.GetType(), "Start", 0);
            if (m == null) return;
            object r = null;
            try { r = m.Invoke(b, null); } catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
            var routine = r as IEnumerator;
            if (routine != null && !b.destroyed && b.isActiveAndEnabled) StartCoroutine(b, routine, "Start");
        }

        // ---- reflection ----
        internal static MethodInfo FindMethod(Type type, string name, int paramCount)
        {
            string key = type.AssemblyQualifiedName + "|" + name + "|" + paramCount;
            return methodCache.GetOrAdd(key, k =>
            {
                for (var t = type; t != null && t != typeof(object); t = t.BaseType)
                    foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length == paramCount) return m;
                return null;
            });
        }
        /// <summary>The one-parameter method of that name whose parameter fits the value best (exact type, then convertible, then any).</summary>
        static MethodInfo FindMethodFor(Type type, string name, object value)
        {
            var all = new List<MethodInfo>();
            for (var t = type; t != null && t != typeof(object); t = t.BaseType)
                foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length == 1) all.Add(m);
            if (all.Count <= 1 || value == null) return all.FirstOrDefault();
            var fit = all.FirstOrDefault(m => m.GetParameters()[0].ParameterType.IsInstanceOfType(value));
            if (fit != null) return fit;
            fit = all.FirstOrDefault(m => { var pt = m.GetParameters()[0].ParameterType; return pt.IsPrimitive || pt == typeof(string) || pt.IsEnum; });
            return fit ?? all[0];
        }
        /// <summary>Calls a parameterless message method if the component has one; exceptions are logged, as Unity does.</summary>
        internal static void CallMessage(object c, string name)
        {
            var m = FindMethod(c.GetType(), name, 0);
            if (m == null) return;
            try
            {
                var r = m.Invoke(c, null);
                var e = r as IEnumerator;
                var mb = c as MonoBehaviour;
                // Any message method that returns an IEnumerator is run as a coroutine, including
                // Awake, Update and LateUpdate, which Unity refuses to run as coroutines.
                if (e != null && mb != null && mb.isActiveAndEnabled) StartCoroutine(mb, e, name);
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
        }
        internal static void CallAwake(Object o) { CallMessage(o, "Awake"); CallMessage(o, "OnEnable"); }
        /// <summary>SendMessage: a method with one parameter gets the value, else a parameterless one is called. Returns whether one was found.</summary>
        internal static bool InvokeMessage(Component c, string name, object value)
        {
            var m1 = FindMethodFor(c.GetType(), name, value);
            var m0 = FindMethod(c.GetType(), name, 0);
            var m = m1 != null && (value != null || m0 == null) ? m1 : m0;
            if (m == null) return false;
            object[] args = null;
            if (m == m1)
            {
                var pt = m1.GetParameters()[0].ParameterType;
                object v = value;
                if (v != null && !pt.IsInstanceOfType(v))
                {
                    try { v = pt.IsEnum ? Enum.ToObject(pt, v) : Convert.ChangeType(v, pt, System.Globalization.CultureInfo.InvariantCulture); }
                    catch (Exception) { Debug.LogError("SendMessage " + name + ": argument of type " + v.GetType().Name + " does not fit " + pt.Name); return true; }
                }
                if (v == null && pt.IsValueType) v = Activator.CreateInstance(pt);
                args = new[] { v };
            }
            try
            {
                var r = m.Invoke(c, args);
                var e = r as IEnumerator;
                var mb = c as MonoBehaviour;
                if (e != null && mb != null && mb.isActiveAndEnabled) StartCoroutine(mb, e, name);
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
            return true;
        }

        // ---- destroy / clone ----
        internal static void ScheduleDestroy(Object obj, float t)
        {
            if (ReferenceEquals(obj, null) || obj.destroyed) return;
            pendingDestroys.Add(new KeyValuePair<Object, double>(obj, t > 0 ? Time.timeValue + t : double.MinValue));
        }
        static void RunDestroys()
        {
            var due = pendingDestroys.Where(p => p.Value <= Time.timeValue).ToList();
            pendingDestroys.RemoveAll(p => p.Value <= Time.timeValue);
            foreach (var p in due) SafeDestroyNow(p.Key);
        }
        internal static void DestroyNow(Object obj)
        {
            if (ReferenceEquals(obj, null) || obj.destroyed) return;
            var go = obj as GameObject;
            if (go != null)
            {
                foreach (var c in go.components.ToArray()) Deactivate(c);
                foreach (var c in go.components.ToArray()) if (c is MonoBehaviour && c.awoken) CallMessage(c, "OnDestroy");
                foreach (var ch in go.transform.children.ToArray()) DestroyNow(ch.gameObject);
                foreach (var c in go.components.ToArray()) { c.destroyed = true; var mb = c as MonoBehaviour; if (mb != null) { StopAllCoroutines(mb); CancelInvoke(mb, null); } }
                var t = go.transform;
                if (t.parentValue != null) t.parentValue.children.Remove(t);
                t.parentValue = null;
                go.destroyed = true;
                objects.Remove(go);
                return;
            }
            var comp = obj as Component;
            if (comp != null)
            {
                if (comp is Transform && comp.go != null && comp.go.transform == comp) { Debug.LogError("Can't destroy Transform component of '" + comp.name + "'."); return; }
                Deactivate(comp);
                if (comp is MonoBehaviour && comp.awoken) CallMessage(comp, "OnDestroy");
                var mb = comp as MonoBehaviour;
                if (mb != null) { StopAllCoroutines(mb); CancelInvoke(mb, null); }
                comp.destroyed = true;
                if (comp.go != null) comp.go.components.Remove(comp);
                return;
            }
            obj.OnDestroyAsset();
            obj.destroyed = true;
        }

        // As in Unity, a reference a cloned component holds to a component or GameObject inside the cloned hierarchy
        // is pointed at its copy.
        static void RemapClones(List<Component> created, Dictionary<Component, Component> map)
        {
            // Only fields that hold a Component or GameObject directly are remapped, so references
            // inside arrays and lists keep pointing at the originals. Unity also remaps references
            // held in serialized arrays and lists.
            foreach (var c in created)
                for (var t = c.GetType(); t != typeof(Component); t = t.BaseType)
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        Component copy;
                        var comp = f.GetValue(c) as Component;
                        var go = f.GetValue(c) as GameObject;
                        if (comp != null && map.TryGetValue(comp, out copy)) f.SetValue(c, copy);
                        else if (go != null && map.TryGetValue(go.transform, out copy)) f.SetValue(c, copy.gameObject);
                    }
        }

        internal static Object Clone(Object original, Transform parent, bool worldPositionStays)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            var go = original as GameObject;
            var comp = original as Component;
            if (go == null && comp == null)
            {
                var o = original.ShallowCopy();
                o.destroyed = false;
                o.name = original.name + "(Clone)";
                return o;
            }
            var srcGo = go ?? comp.go;
            var created = new List<Component>();
            var map = new Dictionary<Component, Component>();
            var copy = CloneTree(srcGo, created, map);
            RemapClones(created, map);
            copy.name = srcGo.name + "(Clone)";
            if (parent != null) copy.transform.SetParent(parent, worldPositionStays);
            if (parent != null && !worldPositionStays)
            {
                copy.transform.localPosition = srcGo.transform.localPosition;
                copy.transform.localRotation = srcGo.transform.localRotation;
                copy.transform.localScale = srcGo.transform.localScale;
            }
            foreach (var c in created) if (!c.destroyed && c.go.activeInHierarchy) Activate(c);
            return go != null ? (Object)copy : map[comp];
        }
        static GameObject CloneTree(GameObject src, List<Component> created, Dictionary<Component, Component> map)
        {
            var g = new GameObject(src.name, src.transform is RectTransform ? new[] { typeof(RectTransform) } : new Type[0]);
            g.activeSelfValue = src.activeSelfValue;
            g.layer = src.layer; g.tag = src.tag;
            var srcTransform = src.transform; var copyTransform = g.transform;
            var srcRect = srcTransform as RectTransform; var copyRect = copyTransform as RectTransform;
            if (srcRect != null) { copyRect.anchorMin = srcRect.anchorMin; copyRect.anchorMax = srcRect.anchorMax; copyRect.pivot = srcRect.pivot; copyRect.sizeDelta = srcRect.sizeDelta; }
            copyTransform.localPosition = srcTransform.localPosition; copyTransform.localRotation = srcTransform.localRotation; copyTransform.localScale = srcTransform.localScale;
            map[srcTransform] = copyTransform;
            foreach (var c in src.components.ToArray())
            {
                if (c is Transform || c.destroyed) continue;
                var compCopy = (Component)c.ShallowCopy();
                compCopy.go = g; compCopy.awoken = false; compCopy.started = false; compCopy.enabledCalled = false; compCopy.destroyed = false;
                g.components.Add(compCopy);
                created.Add(compCopy);
                map[c] = compCopy;
            }
            foreach (var ch in srcTransform.children.ToArray())
            {
                var childCopy = CloneTree(ch.gameObject, created, map);
                childCopy.transform.parentValue = copyTransform;
                copyTransform.children.Add(childCopy.transform);
            }
            return g;
        }

        // ---- coroutines ----
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            var co = new Coroutine { owner = owner, routine = routine, methodName = methodName };
            co.stack.Push(routine);
            coroutines.Add(co);
            Step(co);
            return co;
        }
        internal static void StopCoroutine(MonoBehaviour owner, Coroutine co)
        {
            if (co != null && co.owner == owner) { co.done = true; coroutines.Remove(co); }
        }
        internal static void StopCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            foreach (var co in coroutines.Where(c => c.owner == owner && c.routine == routine).ToList()) StopCoroutine(owner, co);
        }
        internal static void StopCoroutine(MonoBehaviour owner, string methodName)
        {
            foreach (var co in coroutines.Where(c => c.owner == owner && c.methodName == methodName).ToList()) StopCoroutine(owner, co);
        }
        internal static void StopAllCoroutines(MonoBehaviour owner)
        {
            foreach (var co in coroutines.Where(c => c.owner == owner).ToList()) StopCoroutine(owner, co);
        }
        static int NextFrame { get { return inFrame ? Time.frameCount + 1 : Time.frameCount; } }

        static bool Ready(Coroutine co, bool endOfFrame)
        {
            if (!co.waiting) return !endOfFrame;
            var w = co.waitingFor;
            if (w is WaitForEndOfFrame) return endOfFrame;
            if (endOfFrame) return false;
            // WaitForFixedUpdate only waits one frame here, with no fixed step behind it. In Unity
            // it resumes after the next FixedUpdate pass.
            if (w == null || w is WaitForFixedUpdate) return Time.frameCount >= co.resumeFrame;
            if (w is WaitForSeconds) return Time.frameCount >= co.resumeFrame && Time.timeValue >= co.resumeTime;
            var c = w as Coroutine;
            if (c != null) return c.done;
            var op = w as AsyncOperation;
            if (op != null) return op.isDone;
            var cy = w as CustomYieldInstruction;
            if (cy != null) return !cy.keepWaiting;
            return Time.frameCount >= co.resumeFrame;
        }

        static void Step(Coroutine co)
        {
            co.waiting = false; co.waitingFor = null;
            while (!co.done)
            {
                if (co.stack.Count == 0) { Finish(co); return; }
                var top = co.stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); Finish(co); return; }
                if (co.done) return;
                if (!moved) { co.stack.Pop(); continue; }
                var cur = top.Current;
                if (cur is IEnumerator && !(cur is CustomYieldInstruction)) { co.stack.Push((IEnumerator)cur); continue; }
                co.waiting = true;
                co.waitingFor = cur;
                co.resumeFrame = NextFrame;
                var ws = cur as WaitForSeconds;
                if (ws != null) co.resumeTime = Time.timeValue + ws.m_Seconds;
                if (cur is CustomYieldInstruction || cur is AsyncOperation || cur is Coroutine)
                {
                    if (Ready(co, false)) { co.waiting = false; co.waitingFor = null; continue; }
                }
                return;
            }
        }
        static void Finish(Coroutine co) { co.done = true; coroutines.Remove(co); }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (var co in coroutines.ToArray())
            {
                if (co.done) continue;
                if (co.owner == null || co.owner.destroyed) { Finish(co); continue; }
                if (Ready(co, endOfFrame)) Step(co);
            }
        }

        // ---- async operations ----
        internal static void TrackOperation(AsyncOperation op) { lock (opLock) operations.Add(op); }
        static void PollOperations()
        {
            AsyncOperation[] ops;
            lock (opLock) ops = operations.ToArray();
            var finished = new List<AsyncOperation>();
            foreach (var op in ops) if (op.Poll()) finished.Add(op);
            lock (opLock) operations.RemoveAll(finished.Contains);
        }

        // ---- Invoke ----
        internal static void AddInvoke(MonoBehaviour owner, string method, float time, float repeat)
        {
            invokes.Add(new InvokeEntry { owner = owner, method = method, at = Time.timeValue + Math.Max(0, time), repeat = repeat });
        }
        internal static void CancelInvoke(MonoBehaviour owner, string method) { invokes.RemoveAll(i => i.owner == owner && (method == null || i.method == method)); }
        internal static bool IsInvoking(MonoBehaviour owner, string method) { return invokes.Any(i => i.owner == owner && (method == null || i.method == method)); }
        static void RunInvokes()
        {
            foreach (var i in invokes.ToArray())
            {
                if (i.owner == null || i.owner.destroyed) { invokes.Remove(i); continue; }
                if (i.at > Time.timeValue || !i.owner.isActiveAndEnabled) continue;
                if (i.repeat > 0) i.at += i.repeat; else invokes.Remove(i);
                CallMessage(i.owner, i.method);
            }
        }
    }
}
