// Stand-in for ToLua's references to Lua values (LuaFunction, LuaTable, LuaDictTable), LuaException and Debugger.
using System;
using System.Collections;
using System.Collections.Generic;
using KeraLua;

namespace LuaInterface
{
    public class LuaException : Exception
    {
        public LuaException(string message) : base(message) { }
    }

    public static class Debugger
    {
        public static void Log(string msg) { UnityEngine.Debug.Log(msg); }
        public static void Log(string format, params object[] args) { Log(string.Format(format, args)); }
    }

    public abstract class LuaBaseRef : IDisposable
    {
        protected LuaState luaState;
        protected int reference;

        protected LuaBaseRef(LuaState state, int reference) { luaState = state; this.reference = reference; }

        public bool IsAlive { get { return reference > 0 && luaState != null && luaState.lua != null; } }

        internal void Push()
        {
            if (IsAlive) luaState.PushRef(luaState.lua, reference); else luaState.lua.PushNil();
        }

        public virtual void Dispose()
        {
            if (IsAlive) luaState.lua.Unref(LuaRegistry.Index, reference);
            reference = 0;
        }

        public override bool Equals(object o)
        {
            LuaBaseRef r = o as LuaBaseRef;
            if (r == null || !IsAlive || !r.IsAlive) return ReferenceEquals(this, o);
            Push();
            r.Push();
            bool same = luaState.lua.RawEqual(-1, -2);
            luaState.lua.Pop(2);
            return same;
        }

        public override int GetHashCode() { return 0; }
    }

    public class LuaFunction : LuaBaseRef
    {
        public LuaFunction(LuaState state, int reference) : base(state, reference) { }

        // Calls the function with these arguments; a Lua error becomes a LuaException.
        public object[] Invoke(params object[] args)
        {
            Lua l = luaState.lua;
            int top = l.GetTop();
            l.GetGlobal("debug");
            l.GetField(-1, "traceback");
            l.Remove(-2);
            Push();
            int n = args == null ? 0 : args.Length;
            for (int i = 0; i < n; i++) ToLua.Push(luaState.L, args[i]);
            if (l.PCall(n, -1, top + 1) != LuaStatus.OK)
            {
                string err = l.ToString(-1, false);
                l.SetTop(top);
                throw new LuaException(err);
            }
            object[] results = new object[l.GetTop() - top - 1];
            for (int i = 0; i < results.Length; i++) results[i] = ToLua.ToObject(luaState.L, top + 2 + i);
            l.SetTop(top);
            return results;
        }

        public void Call() { Invoke(); }
        public void Call(params object[] args) { Invoke(args); }
        public void Call<T1>(T1 a1) { Invoke(a1); }
        public void Call<T1, T2>(T1 a1, T2 a2) { Invoke(a1, a2); }
        public void Call<T1, T2, T3>(T1 a1, T2 a2, T3 a3) { Invoke(a1, a2, a3); }
        public R Invoke<T1, R>(T1 a1) { object[] r = Invoke(new object[] { a1 }); return r.Length > 0 && r[0] != null ? (R)Convert(r[0], typeof(R)) : default(R); }
        public R Invoke<T1, T2, R>(T1 a1, T2 a2) { object[] r = Invoke(new object[] { a1, a2 }); return r.Length > 0 && r[0] != null ? (R)Convert(r[0], typeof(R)) : default(R); }
        public R Invoke<T1, T2, T3, R>(T1 a1, T2 a2, T3 a3) { object[] r = Invoke(new object[] { a1, a2, a3 }); return r.Length > 0 && r[0] != null ? (R)Convert(r[0], typeof(R)) : default(R); }

        static object Convert(object o, Type t)
        {
            if (t.IsInstanceOfType(o)) return o;
            return o is double && t.IsPrimitive ? System.Convert.ChangeType(o, t) : o;
        }
    }

    public class LuaTable : LuaBaseRef
    {
        public LuaTable(LuaState state, int reference) : base(state, reference) { }

        /// <summary>
        /// This indexer is read-only and takes only integer keys, unlike ToLua's LuaTable, which
        /// can also write through this indexer and has a string-keyed indexer as well.
        /// </summary>
        public object this[int key]
        {
            get { Lua l = luaState.lua; Push(); l.RawGetInteger(-1, key); object o = ToLua.ToObject(luaState.L, -1); l.Pop(2); return o; }
        }

        public int Length { get { Push(); int n = (int)luaState.lua.RawLen(-1); luaState.lua.Pop(1); return n; } }

        /// <summary>
        /// The pairs are copied into a list once, when this runs, so later changes to the Lua table
        /// do not show in the returned LuaDictTable and it holds no Lua reference; ToLua's
        /// LuaDictTable reads through to the live table.
        /// </summary>
        public LuaDictTable ToDictTable()
        {
            var entries = new List<DictionaryEntry>();
            Lua l = luaState.lua;
            Push();
            l.PushNil();
            while (l.Next(-2))
            {
                entries.Add(new DictionaryEntry(ToLua.ToObject(luaState.L, -2), ToLua.ToObject(luaState.L, -1)));
                l.Pop(1);
            }
            l.Pop(1);
            return new LuaDictTable(entries);
        }
    }

    public class LuaDictTable : IEnumerable<DictionaryEntry>
    {
        readonly List<DictionaryEntry> entries;
        public LuaDictTable(List<DictionaryEntry> entries) { this.entries = entries; }
        public int Count { get { return entries.Count; } }
        public IEnumerator<DictionaryEntry> GetEnumerator() { return entries.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return entries.GetEnumerator(); }
    }
}
