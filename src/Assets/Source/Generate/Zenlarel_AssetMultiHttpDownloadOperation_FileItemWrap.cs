/*
 * Lets Lua create download file entries and read or write three fields on them: fileName, fileSize
 * and asyn. Entries are pushed with PushValue and registered with no base class. Each setter
 * follows the same steps: it takes the held value from slot 1, casts it to a local copy, sets one
 * field from slot 2, and then writes the copy back with SetBack. The getters only read, so they
 * need no write-back. A nil receiver gives a message naming the field on a nil value.
 */
using System;
using LuaInterface;

public class Zenlarel_AssetMultiHttpDownloadOperation_FileItemWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Zenlarel.AssetMultiHttpDownloadOperation.FileItem), null);
		L.RegFunction("New", _CreateZenlarel_AssetMultiHttpDownloadOperation_FileItem);
		L.RegVar("fileName", get_fileName, set_fileName);
		L.RegVar("fileSize", get_fileSize, set_fileSize);
		L.RegVar("asyn", get_asyn, set_asyn);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateZenlarel_AssetMultiHttpDownloadOperation_FileItem(IntPtr L)
	{
		// Nothing is read from the stack, so any arguments passed to New are ignored.
		Zenlarel.AssetMultiHttpDownloadOperation.FileItem obj = new Zenlarel.AssetMultiHttpDownloadOperation.FileItem();
		ToLua.PushValue(L, obj);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_fileName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Zenlarel.AssetMultiHttpDownloadOperation.FileItem obj = (Zenlarel.AssetMultiHttpDownloadOperation.FileItem)o;
			string ret = obj.fileName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index fileName on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_fileSize(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Zenlarel.AssetMultiHttpDownloadOperation.FileItem obj = (Zenlarel.AssetMultiHttpDownloadOperation.FileItem)o;
			int ret = obj.fileSize;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index fileSize on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_asyn(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Zenlarel.AssetMultiHttpDownloadOperation.FileItem obj = (Zenlarel.AssetMultiHttpDownloadOperation.FileItem)o;
			bool ret = obj.asyn;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index asyn on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_fileName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Zenlarel.AssetMultiHttpDownloadOperation.FileItem obj = (Zenlarel.AssetMultiHttpDownloadOperation.FileItem)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.fileName = arg0;
			// The cast above copies the value out of the Lua object, so the assignment changes
			// only that copy; SetBack stores the copy into the object in slot 1, and without this
			// step the Lua side would keep the old field value.
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (Exception e)
		{
			// The nil-receiver message speaks of indexing fileName even though this is an
			// assignment, which matches the getter's wording.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index fileName on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_fileSize(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Zenlarel.AssetMultiHttpDownloadOperation.FileItem obj = (Zenlarel.AssetMultiHttpDownloadOperation.FileItem)o;
			// luaL_checknumber raises a Lua error for a value that is not a number, and the cast
			// to int truncates toward zero, so 12.9 becomes 12 and -1.5 becomes -1.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.fileSize = arg0;
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index fileSize on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_asyn(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Zenlarel.AssetMultiHttpDownloadOperation.FileItem obj = (Zenlarel.AssetMultiHttpDownloadOperation.FileItem)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.asyn = arg0;
			// The write-back is needed here for the same reason as in set_fileName.
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index asyn on a nil value" : e.Message);
		}
	}
}
