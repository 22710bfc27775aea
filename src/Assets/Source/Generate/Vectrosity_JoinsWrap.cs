/*
 * Exposes Vectrosity.Joins to Lua as Fill, Weld and None fields plus an IntToEnum converter, each
 * backed by a static callback that pushes one Joins value.
 */
using System;
using LuaInterface;

public class Vectrosity_JoinsWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(Vectrosity.Joins));
		L.RegVar("Fill", get_Fill, null);
		L.RegVar("Weld", get_Weld, null);
		L.RegVar("None", get_None, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}
	


	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Fill(IntPtr L)
	{
		ToLua.Push(L, Vectrosity.Joins.Fill);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Weld(IntPtr L)
	{
		ToLua.Push(L, Vectrosity.Joins.Weld);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_None(IntPtr L)
	{
		ToLua.Push(L, Vectrosity.Joins.None);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// The number in stack slot 1 is cast to int, so 2.9 becomes 2, and it is not checked
		// against the named values.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		Vectrosity.Joins o = (Vectrosity.Joins)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
