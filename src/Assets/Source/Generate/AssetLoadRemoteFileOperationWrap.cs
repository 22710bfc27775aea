/*
 * Gives Lua read access to two string properties of AssetLoadRemoteFileOperation, registered under
 * AssetLoadOperation so the base's IsDone applies too. Each getter takes the object from slot 1
 * and pushes a single string.
 */
using System;
using LuaInterface;

public class AssetLoadRemoteFileOperationWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(AssetLoadRemoteFileOperation), typeof(AssetLoadOperation));
		L.RegVar("Error", get_Error, null);
		L.RegVar("RequestTxt", get_RequestTxt, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Error(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			AssetLoadRemoteFileOperation obj = (AssetLoadRemoteFileOperation)o;
			string ret = obj.Error;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// A nil self gets the nil-index message; any other failure, such as a wrong type,
			// passes the exception's message.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Error on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_RequestTxt(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			AssetLoadRemoteFileOperation obj = (AssetLoadRemoteFileOperation)o;
			string ret = obj.RequestTxt;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index RequestTxt on a nil value" : e.Message);
		}
	}
}
