// Stand-in for ToLua's LuaDLL (the C API of tolua's Lua runtime): the calls the generated wraps make, handed to
// the real Lua 5.4 VM of the KeraLua package. Errors never long-jump through C# frames: luaL_throw and
// toluaL_exception push the message and return ErrorResult, which LuaState's trampoline turns into a Lua error.
using System;
using KeraLua;

public class MonoPInvokeCallbackAttribute : Attribute
{
    public MonoPInvokeCallbackAttribute(Type type) { }
}

namespace LuaInterface
{
    public delegate int LuaCSFunction(IntPtr L);

    public enum LuaTypes
    {
        LUA_TNONE = -1, LUA_TNIL = 0, LUA_TBOOLEAN = 1, LUA_TLIGHTUSERDATA = 2, LUA_TNUMBER = 3,
        LUA_TSTRING = 4, LUA_TTABLE = 5, LUA_TFUNCTION = 6, LUA_TUSERDATA = 7, LUA_TTHREAD = 8,
    }

    public static class LuaDLL
    {
        public const int ErrorResult = -1;

        internal static Lua Lua(IntPtr L) { return KeraLua.Lua.FromIntPtr(L); }

        public static int lua_gettop(IntPtr L) { return Lua(L).GetTop(); }
        public static LuaTypes lua_type(IntPtr L, int index) { return (LuaTypes)Lua(L).Type(index); }
        public static double lua_tonumber(IntPtr L, int index) { return Lua(L).ToNumber(index); }
        public static bool lua_toboolean(IntPtr L, int index) { return Lua(L).ToBoolean(index); }
        public static void lua_pushnumber(IntPtr L, double n) { Lua(L).PushNumber(n); }
        public static void lua_pushinteger(IntPtr L, long n) { Lua(L).PushInteger(n); }
        public static void lua_pushboolean(IntPtr L, bool b) { Lua(L).PushBoolean(b); }
        public static void lua_pushstring(IntPtr L, string s) { if (s == null) Lua(L).PushNil(); else Lua(L).PushString(s); }
        public static void lua_pushvalue(IntPtr L, int index) { Lua(L).PushCopy(index); }

        public static double luaL_checknumber(IntPtr L, int index)
        {
            Lua lua = Lua(L);
            // This stub throws a LuaException, unlike ToLua, whose check raises the Lua error
            // itself. The message reaches Lua only through the wrap's catch.
            if (!lua.IsNumber(index))
                throw new LuaException(string.Format("bad argument #{0} (number expected, got {1})", index, lua.TypeName(index)));
            return lua.ToNumber(index);
        }

        public static bool luaL_checkboolean(IntPtr L, int index)
        {
            Lua lua = Lua(L);
            if (!lua.IsBoolean(index))
                throw new LuaException(string.Format("bad argument #{0} (boolean expected, got {1})", index, lua.TypeName(index)));
            return lua.ToBoolean(index);
        }

        // Raise a Lua error with this message (the wrap returns what this returns).
        public static int luaL_throw(IntPtr L, string message)
        {
            Lua(L).PushString(message ?? "error");
            return ErrorResult;
        }

        public static int toluaL_exception(IntPtr L, Exception e, string msg = null)
        {
            Exception inner = e;
            while (inner is System.Reflection.TargetInvocationException && inner.InnerException != null) inner = inner.InnerException;
            return luaL_throw(L, msg ?? inner.Message);
        }

        // Replaces the value on the top of the stack by a proxy whose [] reads and writes go to get(value, key) / set(value, key, v).
        public static void tolua_bindthis(IntPtr L, LuaCSFunction get, LuaCSFunction set)
        {
            LuaState state = LuaState.Get(L);
            Lua lua = Lua(L);
            state.PushRef(lua, state.bindThisRef);
            lua.Insert(-2);
            state.PushFunction(lua, get);
            state.PushFunction(lua, set);
            lua.PCall(3, 1, 0);
        }
    }
}
