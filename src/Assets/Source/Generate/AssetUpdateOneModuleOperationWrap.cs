/*
 * Exposes Error, Message and Progress of an AssetUpdateOneModuleOperation to Lua as read-only
 * fields, under the AssetLoadOperation base so IsDone is reachable as well. Each getter reads slot
 * 1, casts it, and pushes one value. Exceptions are turned into Lua errors.
 */
using System;
using LuaInterface;

public class AssetUpdateOneModuleOperationWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(AssetUpdateOneModuleOperation), typeof(AssetLoadOperation));
		L.RegVar("Error", get_Error, null);
		L.RegVar("Message", get_Message, null);
		L.RegVar("Progress", get_Progress, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Error(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			AssetUpdateOneModuleOperation obj = (AssetUpdateOneModuleOperation)o;
			string ret = obj.Error;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Error on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Message(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			AssetUpdateOneModuleOperation obj = (AssetUpdateOneModuleOperation)o;
			// Message and Error are both pushed as Lua strings; scripts tell them apart only by
			// field name.
			string ret = obj.Message;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Message on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Progress(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			AssetUpdateOneModuleOperation obj = (AssetUpdateOneModuleOperation)o;
			// The float is handed to lua_pushnumber and reaches Lua as an ordinary number.
			float ret = obj.Progress;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// A nil self gets the nil-index message; a wrong type gets the cast's message.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Progress on a nil value" : e.Message);
		}
	}
}
