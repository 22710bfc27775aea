// Stand-in for ToLua's LuaClient, LuaLooper, LuaCoroutine and the cjson library: the component that sets up the
// main LuaState (loader, libraries, binding), runs Main.lua's Main, and drives Lua each frame.
using System;
using System.Collections.Generic;
using KeraLua;
using Newtonsoft.Json.Linq;
using UnityEngine;

namespace LuaInterface
{
    public class LuaClient : MonoBehaviour
    {
        public static LuaClient Instance { get; protected set; }

        protected LuaState luaState = null;
        protected LuaLooper loop = null;

        protected virtual LuaFileUtils InitLoader() { return LuaFileUtils.Instance; }

        protected virtual void LoadLuaFiles() { OnLoadFinished(); }

        protected virtual void OpenLibs() { }

        protected void OpenCJson() { CJson.Open(luaState); }

        // Attaches the ZeroBrane debugger at ip: there is no debugger host here, so it says so.
        public void OpenZbsDebugger(string ip = "localhost")
        {
            Debug.LogWarning("[LuaClient] OpenZbsDebugger: no ZeroBrane debugger host to attach to at " + ip);
        }

        protected virtual void Bind()
        {
            Type binder = null;
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
                if (binder == null) binder = asm.GetType("LuaBinder");
            // When no LuaBinder type is loaded, nothing is bound and start-up continues. ToLua's
            // LuaClient calls LuaBinder.Bind directly and also runs DelegateFactory.Init, which is
            // skipped here.
            if (binder != null) binder.GetMethod("Bind").Invoke(null, new object[] { luaState });
            LuaCoroutine.Register(luaState, this);
        }

        protected virtual void Init()
        {
            InitLoader();
            luaState = new LuaState();
            OpenLibs();
            luaState.LuaSetTop(0);
            Bind();
            LoadLuaFiles();
        }

        protected virtual void Awake()
        {
            Instance = this;
            Init();
        }

        protected virtual void OnLoadFinished()
        {
            luaState.Start();
            StartLooper();
            StartMain();
        }

        protected virtual void StartMain()
        {
            luaState.DoFile("Main.lua");
            LuaFunction main = luaState.GetFunction("Main");
            if (main != null) { main.Call(); main.Dispose(); }
        }

        protected void StartLooper()
        {
            loop = gameObject.AddComponent<LuaLooper>();
            loop.luaState = luaState;
        }

        public static LuaState GetMainState() { return Instance == null ? null : Instance.luaState; }

        protected virtual void OnDestroy()
        {
            if (Instance == this) Instance = null;
            if (luaState != null) { luaState.Dispose(); luaState = null; }
        }
    }

    // Each frame: resumes the Lua coroutines that are due, then calls Lua's global Update(deltaTime, unscaledDeltaTime)
    // and LateUpdate() when Lua defines them.
    public class LuaLooper : MonoBehaviour
    {
        public LuaState luaState;

        void Update()
        {
            Call("tolua_cotick", Time.deltaTime);
            Call("Update", Time.deltaTime, Time.unscaledDeltaTime);
        }

        void LateUpdate() { Call("LateUpdate"); }

        void Call(string name, params object[] args)
        {
            if (luaState == null || luaState.L == IntPtr.Zero) return;
            LuaFunction f = luaState.GetFunction(name, false);
            if (f == null) return;
            try { f.Call(args); }
            catch (LuaException e) { Debug.LogError(e.Message); }
            finally { f.Dispose(); }
        }
    }

    // Lua coroutines in frame time: coroutine.start(f, ...), coroutine.wait(seconds), coroutine.step(frames),
    // coroutine.stop(co); the looper resumes them.
    public static class LuaCoroutine
    {
        const string Code = @"
local waiting = {}
function coroutine.start(f, ...)
  local co = coroutine.create(f)
  local ok, err = coroutine.resume(co, ...)
  if not ok then error(err, 2) end
  return co
end
function coroutine.wait(t)
  waiting[coroutine.running()] = { time = t }
  coroutine.yield()
end
function coroutine.step(n)
  waiting[coroutine.running()] = { frames = n or 1 }
  coroutine.yield()
end
function coroutine.stop(co) waiting[co] = nil end
function tolua_cotick(dt)
  for co, w in pairs(waiting) do
    if w.time then w.time = w.time - dt else w.frames = w.frames - 1 end
    if (w.time or w.frames) <= 0 then
      waiting[co] = nil
      local ok, err = coroutine.resume(co)
      if not ok then error(err) end
    end
  end
end";

        public static void Register(LuaState state, MonoBehaviour behaviour)
        {
            // The behaviour argument is ignored here. ToLua's LuaCoroutine keeps it to run the C#
            // coroutines behind Lua functions such as WaitForSeconds, and none of those functions
            // is registered in this stub.
            lock (state.syncRoot)
                if (state.lua != null) state.DoString(Code, "LuaCoroutine");
        }
    }

    // The cjson library: cjson.encode(value) and cjson.decode(text), through Newtonsoft.Json.
    static class CJson
    {
        static readonly KeraLua.LuaFunction encode = Encode, decode = Decode;

        public static void Open(LuaState state)
        {
            Lua l = state.lua;
            l.NewTable();
            l.PushCFunction(encode);
            l.SetField(-2, "encode");
            l.PushCFunction(decode);
            l.SetField(-2, "decode");
            l.SetGlobal("cjson");
        }

        static int Encode(IntPtr L)
        {
            Lua l = Lua.FromIntPtr(L);
            l.PushString(ToToken(l, 1, 0).ToString(Newtonsoft.Json.Formatting.None));
            return 1;
        }

        static JToken ToToken(Lua l, int index, int depth)
        {
            index = l.AbsIndex(index);
            switch (l.Type(index))
            {
                case LuaType.Boolean: return new JValue(l.ToBoolean(index));
                case LuaType.Number: return l.IsInteger(index) ? new JValue(l.ToInteger(index)) : new JValue(l.ToNumber(index));
                case LuaType.String: return new JValue(l.ToString(index, false));
                case LuaType.Table:
                    // Past depth 100 a table becomes null, and functions, userdata and other
                    // unsupported values also become null through the default branch. lua-cjson
                    // raises an error in both cases instead.
                    if (depth > 100) return JValue.CreateNull();
                    long n = l.RawLen(index);
                    if (n > 0)
                    {
                        JArray a = new JArray();
                        for (long i = 1; i <= n; i++) { l.RawGetInteger(index, i); a.Add(ToToken(l, -1, depth + 1)); l.Pop(1); }
                        return a;
                    }
                    JObject o = new JObject();
                    l.PushNil();
                    while (l.Next(index))
                    {
                        l.PushCopy(-2);
                        string key = l.ToString(-1, false);
                        l.Pop(1);
                        o[key] = ToToken(l, -1, depth + 1);
                        l.Pop(1);
                    }
                    return o;
                default: return JValue.CreateNull();
            }
        }

        static int Decode(IntPtr L)
        {
            Lua l = Lua.FromIntPtr(L);
            // A parse failure returns nil plus the message here, whereas lua-cjson raises a Lua
            // error.
            try { Push(l, JToken.Parse(l.ToString(1, false) ?? "")); return 1; }
            catch (Exception e) { l.PushNil(); l.PushString(e.Message); return 2; }
        }

        static void Push(Lua l, JToken t)
        {
            switch (t.Type)
            {
                case JTokenType.Object:
                    l.NewTable();
                    foreach (var p in (JObject)t) { Push(l, p.Value); l.SetField(-2, p.Key); }
                    break;
                case JTokenType.Array:
                    l.NewTable();
                    int i = 1;
                    foreach (var v in (JArray)t) { Push(l, v); l.RawSetInteger(-2, i++); }
                    break;
                case JTokenType.Integer: l.PushInteger((long)t); break;
                case JTokenType.Float: l.PushNumber((double)t); break;
                case JTokenType.Boolean: l.PushBoolean((bool)t); break;
                // JSON null decodes to nil here, not to lua-cjson's cjson.null sentinel, so null
                // members vanish from the decoded table.
                case JTokenType.Null: case JTokenType.Undefined: l.PushNil(); break;
                default: l.PushString((string)t); break;
            }
        }
    }
}
