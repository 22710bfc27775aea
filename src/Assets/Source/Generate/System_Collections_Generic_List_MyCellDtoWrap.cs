/*
 * Exposes List<MyCellDto> to Lua under the plain name List_MyCellDto with two functions. New
 * builds an empty list only from a zero-argument call, and Add appends one MyCellDto. Together
 * with MyCellDtoWrap's New, scripts can create cells and collect them into this list.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class System_Collections_Generic_List_MyCellDtoWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(List<MyCellDto>), typeof(System.Object), "List_MyCellDto");
		L.RegFunction("Add", Add);
		L.RegFunction("New", _CreateSystem_Collections_Generic_List_MyCellDto);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateSystem_Collections_Generic_List_MyCellDto(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				List<MyCellDto> obj = new List<MyCellDto>();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: System.Collections.Generic.List<MyCellDto>.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Add(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Slot 1 must be the list and slot 2 a MyCellDto object, both type-checked by
			// CheckObject; any other value raises a Lua error before Add runs.
			List<MyCellDto> obj = (List<MyCellDto>)ToLua.CheckObject(L, 1, typeof(List<MyCellDto>));
			MyCellDto arg0 = (MyCellDto)ToLua.CheckObject(L, 2, typeof(MyCellDto));
			obj.Add(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
