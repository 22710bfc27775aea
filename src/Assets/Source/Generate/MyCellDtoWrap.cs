/*
 * Exposes MyCellDto to Lua as a class with a New constructor, which takes no arguments, pushes a
 * fresh instance as its single result and turns any other argument count into a Lua error.
 */
using System;
using LuaInterface;

public class MyCellDtoWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(MyCellDto), typeof(System.Object));
		L.RegFunction("New", _CreateMyCellDto);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateMyCellDto(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				MyCellDto obj = new MyCellDto();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: MyCellDto.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
