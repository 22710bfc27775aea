/*
 * Exposes the EaseMode enum to Lua as a table with In, Out and InOut, each read-only, plus
 * IntToEnum for turning a number into an EaseMode.
 */
using System;
using CameraTransitions;
using LuaInterface;

public class CameraTransitions_EaseModeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(EaseMode));
		L.RegVar("In", get_In, null);
		L.RegVar("Out", get_Out, null);
		L.RegVar("InOut", get_InOut, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_In(IntPtr L)
	{
		ToLua.Push(L, EaseMode.In);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Out(IntPtr L)
	{
		ToLua.Push(L, EaseMode.Out);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_InOut(IntPtr L)
	{
		ToLua.Push(L, EaseMode.InOut);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// The Lua number is truncated toward zero and cast with no range check, so 2.7 becomes 2,
		// and an integer with no named member still yields an EaseMode.
		int num = (int)LuaDLL.lua_tonumber(L, 1);
		EaseMode obj = (EaseMode)num;
		ToLua.Push(L, obj);
		return 1;
	}
}
