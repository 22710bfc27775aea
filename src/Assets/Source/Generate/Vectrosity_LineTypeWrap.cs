/*
 * Exposes Vectrosity.LineType to Lua with Continuous, Discrete and Points fields plus IntToEnum,
 * all registered into the table opened by BeginEnum.
 */
using System;
using LuaInterface;

public class Vectrosity_LineTypeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(Vectrosity.LineType));
		L.RegVar("Continuous", get_Continuous, null);
		L.RegVar("Discrete", get_Discrete, null);
		L.RegVar("Points", get_Points, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}
	


	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Continuous(IntPtr L)
	{
		ToLua.Push(L, Vectrosity.LineType.Continuous);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Discrete(IntPtr L)
	{
		ToLua.Push(L, Vectrosity.LineType.Discrete);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Points(IntPtr L)
	{
		ToLua.Push(L, Vectrosity.LineType.Points);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// An integer that matches no named LineType still converts, because the C# cast gives an
		// unnamed enum value instead of failing.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		Vectrosity.LineType o = (Vectrosity.LineType)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
