  /*
   * Exposes the Vectrosity.EndCap enum to Lua. Register builds a table with one field per named
   * value plus IntToEnum, and each of these is a Lua C function that pushes a single EndCap value.
   */
  using System;
using LuaInterface;

public class Vectrosity_EndCapWrap
{
	public static void Register(LuaState L)
	{
		// Every field and the function are registered between BeginEnum and EndEnum, and every
		// field has a null setter.
		L.BeginEnum(typeof(Vectrosity.EndCap));
		L.RegVar("Front", get_Front, null);
		L.RegVar("Both", get_Both, null);
		L.RegVar("Mirror", get_Mirror, null);
		L.RegVar("Back", get_Back, null);
		L.RegVar("None", get_None, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}


	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Front(IntPtr L)
	{
		ToLua.Push(L, Vectrosity.EndCap.Front);
		// Returning 1 tells Lua that the getter left one value on the stack.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Both(IntPtr L)
	{
		ToLua.Push(L, Vectrosity.EndCap.Both);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Mirror(IntPtr L)
	{
		ToLua.Push(L, Vectrosity.EndCap.Mirror);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Back(IntPtr L)
	{
		ToLua.Push(L, Vectrosity.EndCap.Back);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_None(IntPtr L)
	{
		ToLua.Push(L, Vectrosity.EndCap.None);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		Vectrosity.EndCap o = (Vectrosity.EndCap)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
