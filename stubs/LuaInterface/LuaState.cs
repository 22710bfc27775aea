// Stand-in for ToLua's LuaState: one Lua 5.4 VM (KeraLua) with ToLua's registration API (modules, classes, enums,
// static libraries), the object translator (C# objects as userdata holding a handle), and DoString/DoFile/GetFunction.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using KeraLua;

namespace LuaInterface
{
    public class LuaState : IDisposable
    {
        static readonly Dictionary<IntPtr, LuaState> states = new Dictionary<IntPtr, LuaState>();

        internal Lua lua;
        public IntPtr L { get; private set; }

        readonly List<KeraLua.LuaFunction> pinned = new List<KeraLua.LuaFunction>();
        readonly List<object> objects = new List<object> { null };
        readonly Stack<int> freeIds = new Stack<int>();
        readonly Dictionary<object, int> ids = new Dictionary<object, int>(new RefComparer());
        readonly Dictionary<Type, int> classRefs = new Dictionary<Type, int>();
        readonly Dictionary<Type, int> nearestRefs = new Dictionary<Type, int>();
        readonly List<KeyValuePair<int, Type>> pendingBases = new List<KeyValuePair<int, Type>>();
        readonly Dictionary<Type, Dictionary<long, object>> enumBoxes = new Dictionary<Type, Dictionary<long, object>>();
        internal int errRef, wrapRef, newClassRef, cacheRef, objectMetaRef, arrayMetaRef, bindThisRef;
        internal readonly Dictionary<string, int> valueMetaRefs = new Dictionary<string, int>();
        KeraLua.LuaFunction gcFunction, enumToString, loaderFunction, getTypeFunction, logFunction;
        int moduleDepth;

        sealed class RefComparer : IEqualityComparer<object>
        {
            public new bool Equals(object a, object b) { return ReferenceEquals(a, b); }
            public int GetHashCode(object o) { return RuntimeHelpers.GetHashCode(o); }
        }

        public LuaState() : this(false) { }

        // Set-up in stages (a subclass may run them one per frame): 0 the VM, 1 the libraries, 2 the bridge,
        // 3 the search path <dataPath>/Lua.
        protected LuaState(bool staged)
        {
            if (!staged) for (int i = 0; i < 4; i++) InitStage(i);
        }

        protected void InitStage(int stage)
        {
            if (stage == 0)
            {
                // KeraLua's Lua 5.4 keeps integers and floats apart (math.type tells them apart),
                // whereas ToLua normally runs LuaJIT with Lua 5.1 numbers, which are all doubles.
                lua = new Lua(false);
                lua.Encoding = System.Text.Encoding.UTF8;
                L = lua.Handle;
                lock (states) states[L] = this;
            }
            else if (stage == 1) lua.OpenLibs();
            else if (stage == 2) OpenBridge();
            else if (stage == 3) LuaFileUtils.Instance.AddSearchPath(UnityEngine.Application.dataPath + "/Lua/?.lua");
        }

        public static LuaState Get(IntPtr L)
        {
            Lua lua = Lua.FromIntPtr(L);
            IntPtr main = lua.MainThread != null ? lua.MainThread.Handle : L;
            lock (states)
            {
                LuaState s;
                return states.TryGetValue(main, out s) ? s : null;
            }
        }

        void OpenBridge()
        {
            gcFunction = ReleaseUserData;
            enumToString = EnumToString;
            loaderFunction = LoadModule;
            getTypeFunction = TypeOf;
            logFunction = Print;
            if (lua.LoadString(Bootstrap.Code, "tolua") != LuaStatus.OK) throw new LuaException(lua.ToString(-1, false));
            lua.PushCFunction(gcFunction);
            lua.PushCFunction(loaderFunction);
            lua.PushCFunction(getTypeFunction);
            lua.PushCFunction(logFunction);
            if (lua.PCall(4, 7, 0) != LuaStatus.OK) throw new LuaException(lua.ToString(-1, false));
            bindThisRef = lua.Ref(LuaRegistry.Index);
            arrayMetaRef = lua.Ref(LuaRegistry.Index);
            objectMetaRef = lua.Ref(LuaRegistry.Index);
            cacheRef = lua.Ref(LuaRegistry.Index);
            newClassRef = lua.Ref(LuaRegistry.Index);
            wrapRef = lua.Ref(LuaRegistry.Index);
            errRef = lua.Ref(LuaRegistry.Index);
            foreach (string name in new[] { "Vector2", "Vector3", "Vector4", "Quaternion", "Color", "Color32", "Rect" })
            {
                lua.GetGlobal(name);
                valueMetaRefs[name] = lua.Ref(LuaRegistry.Index);
            }
            RegArrayMembers();
        }

        internal void PushRef(Lua l, int reference) { l.RawGetInteger(LuaRegistry.Index, reference); }

        // Pushes a C# function as a Lua function that raises a Lua error when the C# side reports one.
        internal void PushFunction(Lua l, LuaCSFunction f)
        {
            if (f == null) { l.PushNil(); return; }
            KeraLua.LuaFunction trampoline = p => Invoke(f, p);
            lock (pinned) pinned.Add(trampoline);
            PushRef(l, wrapRef);
            l.PushCFunction(trampoline);
            l.PCall(1, 1, 0);
        }

        static int Invoke(LuaCSFunction f, IntPtr p)
        {
            int n;
            try { n = f(p); }
            catch (Exception e) { n = LuaDLL.toluaL_exception(p, e); }
            if (n != LuaDLL.ErrorResult) return n;
            Lua l = Lua.FromIntPtr(p);
            Get(p).PushRef(l, Get(p).errRef);
            l.Insert(-2);
            return 2;
        }

        // ---- registration (the generated wraps and LuaBinder call these) ----

        readonly Stack<int> modulePushes = new Stack<int>();

        // Held from the outermost BeginModule to its EndModule (a bind may run on another thread) and by Dispose,
        // so a state is never closed in the middle of a registration.
        internal readonly object syncRoot = new object();

        public void BeginModule(string name)
        {
            if (moduleDepth == 0) System.Threading.Monitor.Enter(syncRoot);
            if (name == null) { lua.PushGlobalTable(); moduleDepth++; modulePushes.Push(1); return; }
            if (moduleDepth == 0) { lua.PushGlobalTable(); moduleDepth++; modulePushes.Push(1); }
            string[] parts = name.Split('.');
            foreach (string part in parts)
            {
                lua.GetField(-1, part);
                if (lua.Type(-1) != LuaType.Table)
                {
                    lua.Pop(1);
                    lua.NewTable();
                    lua.PushCopy(-1);
                    lua.SetField(-3, part);
                }
            }
            moduleDepth++;
            modulePushes.Push(parts.Length);
        }

        public void EndModule()
        {
            lua.Pop(modulePushes.Count > 0 ? modulePushes.Pop() : 0);
            moduleDepth = Math.Max(0, moduleDepth - 1);
            if (moduleDepth == 0) { LinkBases(); System.Threading.Monitor.Exit(syncRoot); }
        }

        public void BeginClass(Type t, Type baseType, string name = null)
        {
            // Outside any module, this opens the global table instead. ToLua's BeginClass throws a
            // LuaException asking for BeginModule first, and it returns the class reference, which
            // this void version does not.
            if (moduleDepth == 0) BeginModule(null);
            name = name ?? ClassName(t);
            lua.GetField(-1, name);
            if (lua.Type(-1) != LuaType.Table)
            {
                lua.Pop(1);
                PushRef(lua, newClassRef);
                lua.PushString(name);
                lua.PushString(t.FullName);
                if (lua.PCall(2, 1, 0) != LuaStatus.OK) throw new LuaException(lua.ToString(-1, false));
                lua.PushCopy(-1);
                lua.SetField(-3, name);
            }
            lua.PushCopy(-1);
            int r = lua.Ref(LuaRegistry.Index);
            classRefs[t] = r;
            nearestRefs.Clear();
            Push(t);
            lua.SetField(-2, ".type");
            if (baseType != null) pendingBases.Add(new KeyValuePair<int, Type>(r, baseType));
        }

        static string ClassName(Type t)
        {
            string n = t.Name;
            int tick = n.IndexOf('`');
            return tick > 0 ? n.Substring(0, tick) : n;
        }

        public void EndClass() { lua.Pop(1); }

        public void BeginEnum(Type t)
        {
            BeginClass(t, null);
            lua.PushCFunction(enumToString);
            lua.SetField(-2, "__tostring");
        }

        public void EndEnum() { EndClass(); }

        public void BeginStaticLibs(string name)
        {
            if (moduleDepth == 0) BeginModule(null);
            lua.GetField(-1, name);
            if (lua.Type(-1) != LuaType.Table)
            {
                lua.Pop(1);
                lua.NewTable();
                lua.PushCopy(-1);
                lua.SetField(-3, name);
            }
        }

        public void EndStaticLibs() { lua.Pop(1); }

        public void RegFunction(string name, LuaCSFunction func)
        {
            PushFunction(lua, func);
            lua.SetField(-2, name);
        }

        public void RegVar(string name, LuaCSFunction get, LuaCSFunction set)
        {
            if (get != null) { lua.GetField(-1, ".get"); PushFunction(lua, get); lua.SetField(-2, name); lua.Pop(1); }
            if (set != null) { lua.GetField(-1, ".set"); PushFunction(lua, set); lua.SetField(-2, name); lua.Pop(1); }
        }

        public void RegConstant(string name, double value)
        {
            lua.PushNumber(value);
            lua.SetField(-2, name);
        }

        void LinkBases()
        {
            foreach (var p in pendingBases.ToArray())
            {
                int baseRef = NearestRef(p.Value);
                if (baseRef == objectMetaRef) continue;
                PushRef(lua, p.Key);
                PushRef(lua, baseRef);
                lua.SetField(-2, ".base");
                foreach (string mm in new[] { "__eq", "__tostring" })
                {
                    lua.GetField(-1, mm);
                    bool has = lua.Type(-1) != LuaType.Nil;
                    lua.Pop(1);
                    if (has) continue;
                    PushRef(lua, baseRef);
                    lua.GetField(-1, mm);
                    lua.Remove(-2);
                    lua.SetField(-2, mm);
                }
                lua.Pop(1);
                pendingBases.Remove(p);
            }
        }

        void RegArrayMembers()
        {
            PushRef(lua, arrayMetaRef);
            RegFunction(".geti", ArrayGet);
            RegFunction(".seti", ArraySet);
            lua.GetField(-1, ".get");
            PushFunction(lua, ArrayLength);
            lua.SetField(-2, "Length");
            lua.Pop(2);
        }

        static int ArrayGet(IntPtr L)
        {
            Array a = (Array)ToLua.ToObject(L, 1);
            ToLua.Push(L, a.GetValue((int)LuaDLL.luaL_checknumber(L, 2)));
            return 1;
        }

        static int ArraySet(IntPtr L)
        {
            Array a = (Array)ToLua.ToObject(L, 1);
            a.SetValue(ToLua.CheckObject(L, 3, a.GetType().GetElementType()), (int)LuaDLL.luaL_checknumber(L, 2));
            return 0;
        }

        static int ArrayLength(IntPtr L)
        {
            LuaDLL.lua_pushinteger(L, ((Array)ToLua.ToObject(L, 1)).Length);
            return 1;
        }

        /// <summary>
        /// Start only links the base classes that are still pending. ToLua's Start also runs its
        /// Lua base library (tolua.lua) and caches the value-type constructors.
        /// </summary>
        public void Start() { LinkBases(); }

        // ---- the object translator ----

        internal int NearestRef(Type t)
        {
            int r;
            if (nearestRefs.TryGetValue(t, out r)) return r;
            r = t.IsArray ? arrayMetaRef : objectMetaRef;
            for (Type c = t; c != null; c = c.BaseType)
            {
                int found;
                if (classRefs.TryGetValue(c, out found)) { r = found; break; }
            }
            nearestRefs[t] = r;
            return r;
        }

        internal object Canonical(object o)
        {
            Type t = o.GetType();
            if (!t.IsEnum) return o;
            Dictionary<long, object> boxes;
            if (!enumBoxes.TryGetValue(t, out boxes)) enumBoxes[t] = boxes = new Dictionary<long, object>();
            long key = Convert.ToInt64(o);
            object box;
            if (!boxes.TryGetValue(key, out box)) boxes[key] = box = o;
            return box;
        }

        internal void PushUserData(Lua l, object o)
        {
            o = Canonical(o);
            int id;
            bool cached = !o.GetType().IsValueType || o.GetType().IsEnum;
            if (cached && ids.TryGetValue(o, out id))
            {
                PushRef(l, cacheRef);
                l.RawGetInteger(-1, id);
                l.Remove(-2);
                if (l.Type(-1) == LuaType.UserData) return;
                l.Pop(1);
            }
            id = freeIds.Count > 0 ? freeIds.Pop() : objects.Count;
            if (id == objects.Count) objects.Add(o); else objects[id] = o;
            if (cached) ids[o] = id;
            System.Runtime.InteropServices.Marshal.WriteInt32(l.NewUserData(sizeof(int)), id);
            PushRef(l, NearestRef(o.GetType()));
            l.SetMetaTable(-2);
            if (cached)
            {
                PushRef(l, cacheRef);
                l.PushCopy(-2);
                l.RawSetInteger(-2, id);
                l.Pop(1);
            }
        }

        internal object UserDataObject(Lua l, int index)
        {
            if (!l.GetMetaTable(index)) return null;
            l.GetField(-1, "__name");
            bool ours = l.Type(-1) == LuaType.String;
            l.Pop(2);
            if (!ours) return null;
            int id = System.Runtime.InteropServices.Marshal.ReadInt32(l.ToUserData(index));
            return id > 0 && id < objects.Count ? objects[id] : null;
        }

        // The userdata at index holds o from now on (a wrap's struct setter writes its changed copy back).
        internal void SetBack(Lua l, int index, object o)
        {
            if (UserDataObject(l, index) != null) objects[System.Runtime.InteropServices.Marshal.ReadInt32(l.ToUserData(index))] = o;
        }

        static int ReleaseUserData(IntPtr L)
        {
            Lua l = Lua.FromIntPtr(L);
            LuaState s = Get(L);
            if (s == null) return 0;
            int id = System.Runtime.InteropServices.Marshal.ReadInt32(l.ToUserData(1));
            object o = s.objects[id];
            int cur;
            if (o != null && s.ids.TryGetValue(o, out cur) && cur == id) s.ids.Remove(o);
            s.objects[id] = null;
            s.freeIds.Push(id);
            return 0;
        }

        static int EnumToString(IntPtr L)
        {
            object o = ToLua.ToObject(L, 1);
            LuaDLL.lua_pushstring(L, o == null ? "nil" : o.ToString());
            return 1;
        }

        // Lua's print goes to the log, as in ToLua.
        static int Print(IntPtr L)
        {
            Debugger.Log(Lua.FromIntPtr(L).ToString(1, false));
            return 0;
        }

        // typeof("System.String"): the type of that name in any loaded assembly.
        static int TypeOf(IntPtr L)
        {
            string name = Lua.FromIntPtr(L).ToString(1, false);
            Type t = name == null ? null : Type.GetType(name);
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
                if (t == null && name != null) t = asm.GetType(name);
            ToLua.Push(L, t);
            return 1;
        }

        // require "x": finds x through LuaFileUtils (search paths, bundles).
        static int LoadModule(IntPtr L)
        {
            Lua l = Lua.FromIntPtr(L);
            string name = l.ToString(1, false).Replace('.', '/');
            byte[] bytes = LuaFileUtils.Instance.ReadFile(name);
            if (bytes == null) { l.PushString("\n\tno file '" + name + "' in the search paths"); return 1; }
            if (l.LoadBuffer(bytes, "@" + name) != LuaStatus.OK) { l.PushString(l.ToString(-1, false)); return 1; }
            return 1;
        }

        internal void Push(object o) { ToLua.Push(L, o); }

        // ---- running Lua ----

        public void LuaSetTop(int top) { lua.SetTop(top); }

        public void DoString(string chunk, string chunkName = "LuaState.cs")
        {
            Run(System.Text.Encoding.UTF8.GetBytes(chunk), chunkName);
        }

        public void DoFile(string fileName)
        {
            byte[] bytes = LuaFileUtils.Instance.ReadFile(fileName);
            if (bytes == null) throw new LuaException(string.Format("cannot open {0}: no such file in the search paths", fileName));
            Run(bytes, "@" + fileName);
        }

        void Run(byte[] bytes, string chunkName)
        {
            int top = lua.GetTop();
            lua.GetGlobal("debug");
            lua.GetField(-1, "traceback");
            lua.Remove(-2);
            if (lua.LoadBuffer(bytes, chunkName) != LuaStatus.OK)
            {
                string err = lua.ToString(-1, false);
                lua.SetTop(top);
                throw new LuaException(err);
            }
            if (lua.PCall(0, 0, top + 1) != LuaStatus.OK)
            {
                string err = lua.ToString(-1, false);
                lua.SetTop(top);
                throw new LuaException(err);
            }
            lua.SetTop(top);
        }

        public LuaFunction GetFunction(string name, bool beLogMiss = true)
        {
            if (!PushPath(name) || lua.Type(-1) != LuaType.Function)
            {
                lua.Pop(1);
                if (beLogMiss) Debugger.Log("Lua function {0} not exists", name);
                return null;
            }
            // Each call makes a new LuaFunction with its own registry reference, whereas ToLua
            // keeps one per name and hands back that one on later lookups.
            return new LuaFunction(this, lua.Ref(LuaRegistry.Index));
        }

        public LuaTable GetTable(string name)
        {
            if (!PushPath(name) || lua.Type(-1) != LuaType.Table) { lua.Pop(1); return null; }
            return new LuaTable(this, lua.Ref(LuaRegistry.Index));
        }

        public object this[string name]
        {
            get { PushPath(name); object o = ToLua.ToObject(L, -1); lua.Pop(1); return o; }
            // The setter stores name as a single global key with any dots left in it, while the
            // getter walks the dotted path. ToLua's setter walks the path too, for example setting
            // field b inside table a for "a.b".
            set { lua.PushGlobalTable(); ToLua.Push(L, value); lua.SetField(-2, name); lua.Pop(1); }
        }

        bool PushPath(string name)
        {
            lua.PushGlobalTable();
            foreach (string part in name.Split('.'))
            {
                if (lua.Type(-1) != LuaType.Table) { lua.Pop(1); lua.PushNil(); return false; }
                lua.PushString(part);
                lua.RawGet(-2);
                lua.Remove(-2);
            }
            return true;
        }

        public int Collect()
        {
            lua.GarbageCollector(LuaGC.Collect, 0);
            return lua.GarbageCollector(LuaGC.Count, 0);
        }

        public virtual void Dispose()
        {
            lock (syncRoot)
            {
                if (lua == null) return;
                lock (states) states.Remove(L);
                lua.Close();
                lua = null;
            }
        }
    }
}
