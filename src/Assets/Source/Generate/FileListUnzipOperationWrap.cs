/*
 * Gives Lua read-only access to the Error, UnzipedSize and TotalFileSize properties of
 * FileListUnzipOperation, which is registered with AssetLoadOperation as its base type. No setters
 * and no New are registered, so Lua can only inspect operations created on the C# side.
 */
using System;
using LuaInterface;

public class FileListUnzipOperationWrap
{
	public static void Register(LuaState L)
	{
		// All three variables pass the getter only, leaving the setter slot empty.
		L.BeginClass(typeof(FileListUnzipOperation), typeof(AssetLoadOperation));
		L.RegVar("Error", get_Error, null);
		L.RegVar("UnzipedSize", get_UnzipedSize, null);
		L.RegVar("TotalFileSize", get_TotalFileSize, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Error(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FileListUnzipOperation obj = (FileListUnzipOperation)o;
			string ret = obj.Error;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// Because o is kept outside the try, reading Error on nil reports an attempt to index
			// Error rather than the exception's own message.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Error on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_UnzipedSize(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FileListUnzipOperation obj = (FileListUnzipOperation)o;
			long ret = obj.UnzipedSize;
			// The long size is converted implicitly to a double for lua_pushnumber, so Lua
			// receives an ordinary number.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index UnzipedSize on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_TotalFileSize(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FileListUnzipOperation obj = (FileListUnzipOperation)o;
			long ret = obj.TotalFileSize;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index TotalFileSize on a nil value" : e.Message);
		}
	}
}
