/*
 * Binds the nested FileItem type so Lua can build and edit items with a file name, size, folder
 * and password. New pushes the item with PushValue. Every setter follows the same sequence: read
 * the item from slot 1, assign one field, then store the item back into slot 1 with SetBack.
 * Getters and setters share one error pattern that names the field when slot 1 is nil.
 */
using System;
using LuaInterface;

public class FileListUnzipOperation_FileItemWrap
{
	public static void Register(LuaState L)
	{
		// The base type is null, so no parent class is attached to this binding.
		L.BeginClass(typeof(FileListUnzipOperation.FileItem), null);
		L.RegFunction("New", _CreateFileListUnzipOperation_FileItem);
		L.RegVar("fileName", get_fileName, set_fileName);
		L.RegVar("fileSize", get_fileSize, set_fileSize);
		L.RegVar("unzipedFolder", get_unzipedFolder, set_unzipedFolder);
		L.RegVar("password", get_password, set_password);
		L.EndClass();
	}

	/// <summary>
	/// This constructor neither counts nor reads arguments, so anything passed to New is ignored,
	/// and it has no try/catch of its own.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateFileListUnzipOperation_FileItem(IntPtr L)
	{
		FileListUnzipOperation.FileItem obj = new FileListUnzipOperation.FileItem();
		// The new item is pushed with PushValue rather than PushObject, which is why the setters
		// write the item back after each change.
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
			FileListUnzipOperation.FileItem obj = (FileListUnzipOperation.FileItem)o;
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
			FileListUnzipOperation.FileItem obj = (FileListUnzipOperation.FileItem)o;
			// fileSize is an int and reaches Lua through lua_pushinteger.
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
	static int get_unzipedFolder(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FileListUnzipOperation.FileItem obj = (FileListUnzipOperation.FileItem)o;
			string ret = obj.unzipedFolder;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index unzipedFolder on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_password(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FileListUnzipOperation.FileItem obj = (FileListUnzipOperation.FileItem)o;
			string ret = obj.password;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index password on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_fileName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FileListUnzipOperation.FileItem obj = (FileListUnzipOperation.FileItem)o;
			// CheckString raises an error for an unacceptable slot 2 value before the field is
			// touched.
			string arg0 = ToLua.CheckString(L, 2);
			obj.fileName = arg0;
			// Stores the edited obj back into slot 1 so the Lua-held item reflects the assignment
			// just made; dropping this call would leave the change only on the local obj.
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (Exception e)
		{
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
			FileListUnzipOperation.FileItem obj = (FileListUnzipOperation.FileItem)o;
			// The Lua number is truncated to int, e.g. 1024.75 stores 1024.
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
	static int set_unzipedFolder(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FileListUnzipOperation.FileItem obj = (FileListUnzipOperation.FileItem)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.unzipedFolder = arg0;
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index unzipedFolder on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Same read, assign and write-back sequence as the other setters, applied to the password
	/// field.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_password(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FileListUnzipOperation.FileItem obj = (FileListUnzipOperation.FileItem)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.password = arg0;
			ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index password on a nil value" : e.Message);
		}
	}
}
