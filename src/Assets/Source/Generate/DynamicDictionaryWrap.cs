/*
 * Exposes DynamicDictionary to Lua as a class with New, set, get, ContainsKey, a read-only Count
 * and a string conversion. Register installs these callbacks once on a LuaState, between
 * BeginClass and EndClass. After that, each callback reads its receiver and arguments from fixed
 * Lua stack positions, calls the C# dictionary and pushes any result back. Keys arriving from Lua
 * must pass a string check, while values are taken as arbitrary objects. A C# exception inside a
 * callback is caught and returned to Lua as a Lua error.
 */
using System;
using LuaInterface;

public class DynamicDictionaryWrap
{
	/// <summary>
	/// The registrations must sit between BeginClass, which opens the class table with
	/// System.Object as its base, and EndClass, which closes it.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(DynamicDictionary), typeof(System.Object));
		L.RegFunction("set", new LuaCSFunction(DynamicDictionaryWrap.set));
		L.RegFunction("get", new LuaCSFunction(DynamicDictionaryWrap.get));
		L.RegFunction("ContainsKey", new LuaCSFunction(DynamicDictionaryWrap.ContainsKey));
		L.RegFunction("New", new LuaCSFunction(DynamicDictionaryWrap._CreateDynamicDictionary));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Count gets a getter and a null setter, so Lua can read it but no assignment callback is
		// installed.
		L.RegVar("Count", new LuaCSFunction(DynamicDictionaryWrap.get_Count), null);
		L.EndClass();
	}
	/// <summary>
	/// Constructor accepts only an empty call: New() pushes a fresh dictionary and reports 1
	/// result, while New(x) sees a stack top of 1 and raises a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateDynamicDictionary(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				DynamicDictionary obj = new DynamicDictionary();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: DynamicDictionary.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set(IntPtr L)
	{
		try
		{
			// Exactly three slots are required: the dictionary, a string key, and a value that
			// ToVarObject converts without any type check.
			ToLua.CheckArgsCount(L, 3);
			DynamicDictionary obj = (DynamicDictionary)ToLua.CheckObject(L, 1, typeof(DynamicDictionary));
			string arg0 = ToLua.CheckString(L, 2);
			object arg1 = ToLua.ToVarObject(L, 3);
			obj.set(arg0, arg1);
			// Returns 0 because set pushes nothing back to Lua.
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
			DynamicDictionary obj = (DynamicDictionary)ToLua.CheckObject(L, 1, typeof(DynamicDictionary));
			string arg0 = ToLua.CheckString(L, 2);
			object o = obj.get(arg0);
			// ToLua.Push chooses the Lua representation from the runtime type of whatever the
			// dictionary returned.
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ContainsKey(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			DynamicDictionary obj = (DynamicDictionary)ToLua.CheckObject(L, 1, typeof(DynamicDictionary));
			string arg0 = ToLua.CheckString(L, 2);
			bool o = obj.ContainsKey(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Count(IntPtr L)
	{
		// o lives outside the try so the catch can tell a nil receiver (o still null) from a
		// failure on a real object and choose the message.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DynamicDictionary obj = (DynamicDictionary)o;
			int ret = obj.Count;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Count on a nil value" : e.Message);
		}
	}
}
