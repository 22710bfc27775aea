/*
 * Exposes four read-only results of a download operation to Lua: Error, DownloadSize, bytes and
 * text. The class is registered with AssetLoadOperation as its base, so members registered for
 * that class are reached through it too. Each getter takes the operation from slot 1 without a
 * type check, casts it and pushes one value. A nil receiver is reported as indexing that member on
 * a nil value, while other failures, such as a failed cast, keep the exception's message.
 */
using System;
using LuaInterface;

public class Zenlarel_AssetHttpDownloadOperationWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Zenlarel.AssetHttpDownloadOperation), typeof(AssetLoadOperation));
		L.RegVar("Error", get_Error, null);
		L.RegVar("DownloadSize", get_DownloadSize, null);
		L.RegVar("bytes", get_bytes, null);
		L.RegVar("text", get_text, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Error(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Zenlarel.AssetHttpDownloadOperation obj = (Zenlarel.AssetHttpDownloadOperation)o;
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
	static int get_DownloadSize(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Zenlarel.AssetHttpDownloadOperation obj = (Zenlarel.AssetHttpDownloadOperation)o;
			// DownloadSize is a long, but lua_pushnumber hands it to Lua as a double, so it is
			// exact up to 2^53 (9007199254740992) bytes and rounded above that.
			long ret = obj.DownloadSize;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index DownloadSize on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_bytes(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Zenlarel.AssetHttpDownloadOperation obj = (Zenlarel.AssetHttpDownloadOperation)o;
			byte[] ret = obj.bytes;
			// The byte array goes through ToLua.Push rather than a string push, which keeps it
			// apart from the text property below.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index bytes on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_text(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Zenlarel.AssetHttpDownloadOperation obj = (Zenlarel.AssetHttpDownloadOperation)o;
			string ret = obj.text;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index text on a nil value" : e.Message);
		}
	}
}
