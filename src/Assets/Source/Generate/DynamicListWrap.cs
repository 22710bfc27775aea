/*
 * Exposes DynamicList to Lua with New, Add, get, Clear, a read-only Count and a string conversion,
 * in the same pattern as the dictionary binding. Register installs the callbacks once. Each
 * callback then validates the stack, calls the C# list and pushes at most one result.
 */
using System;
using LuaInterface;

public class DynamicListWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(DynamicList), typeof(System.Object));
		L.RegFunction("Add", new LuaCSFunction(DynamicListWrap.Add));
		L.RegFunction("get", new LuaCSFunction(DynamicListWrap.get));
		L.RegFunction("Clear", new LuaCSFunction(DynamicListWrap.Clear));
		L.RegFunction("New", new LuaCSFunction(DynamicListWrap._CreateDynamicList));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("Count", new LuaCSFunction(DynamicListWrap.get_Count), null);
		L.EndClass();
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateDynamicList(IntPtr L)
	{
		try
		{
			// Only the zero-argument form is accepted; any other stack height raises the ctor
			// error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				DynamicList obj = new DynamicList();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: DynamicList.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Add(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			DynamicList obj = (DynamicList)ToLua.CheckObject(L, 1, typeof(DynamicList));
			// The element goes through ToVarObject, so the value at slot 2 is accepted whatever
			// its Lua type.
			object arg0 = ToLua.ToVarObject(L, 2);
			obj.Add(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			DynamicList obj = (DynamicList)ToLua.CheckObject(L, 1, typeof(DynamicList));
			// The int cast truncates toward zero, so get(list, 2.9) asks for index 2 and get(list,
			// -0.5) for index 0; what that index selects is decided by DynamicList.get.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			object o = obj.get(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Clear(IntPtr L)
	{
		try
		{
			// Only the list itself may be passed; Clear(list, x) fails the count check before
			// anything is cleared.
			ToLua.CheckArgsCount(L, 1);
			DynamicList obj = (DynamicList)ToLua.CheckObject(L, 1, typeof(DynamicList));
			obj.Clear();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Count(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DynamicList obj = (DynamicList)o;
			int ret = obj.Count;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// A nil receiver leaves o null, giving the indexing message instead of the raw
			// exception text.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Count on a nil value" : e.Message);
		}
	}
}
