/*
 * Exposes three read-only properties of AssetLoadFileOperation to Lua, under its base
 * AssetLoadOperation. Register binds each name to a getter. Each getter takes the object from
 * stack slot 1, reads the property and pushes one result. Any exception becomes a Lua error.
 */
using System;
using LuaInterface;

public class AssetLoadFileOperationWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(AssetLoadFileOperation), typeof(AssetLoadOperation));
		L.RegVar("Error", get_Error, null);
		L.RegVar("WWW", get_WWW, null);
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
			AssetLoadFileOperation obj = (AssetLoadFileOperation)o;
			string ret = obj.Error;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// o is set before the cast, so a nil self gives the nil-index message. A value of
			// another type gives the cast exception's own message.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Error on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_WWW(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			AssetLoadFileOperation obj = (AssetLoadFileOperation)o;
			UnityEngine.WWW ret = obj.WWW;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index WWW on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Progress(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			AssetLoadFileOperation obj = (AssetLoadFileOperation)o;
			float ret = obj.Progress;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Progress on a nil value" : e.Message);
		}
	}
}
