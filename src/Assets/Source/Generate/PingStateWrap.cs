/*
 * Exposes the PingState enum to Lua: each member is a read-only value pushed by its own getter,
 * and IntToEnum converts a number back into a PingState.
 */
using System;
using LuaInterface;

public class PingStateWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(PingState));
		L.RegVar("PingOk", get_PingOk, null);
		L.RegVar("PingIng", get_PingIng, null);
		L.RegVar("PingNone", get_PingNone, null);
		L.RegVar("CanNotConnectServer", get_CanNotConnectServer, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PingOk(IntPtr L)
	{
		ToLua.Push(L, PingState.PingOk);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PingIng(IntPtr L)
	{
		ToLua.Push(L, PingState.PingIng);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PingNone(IntPtr L)
	{
		ToLua.Push(L, PingState.PingNone);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CanNotConnectServer(IntPtr L)
	{
		ToLua.Push(L, PingState.CanNotConnectServer);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber gives 0 for a non-number, and 2.7 truncates to 2. The int-to-enum cast
		// accepts any integer, whether or not it is a defined member.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		PingState o = (PingState)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
