/*
 * Gives Lua read access to the Error text and the loaded Texture2D of an
 * AssetLoadTextureOperation. The string goes through lua_pushstring and the texture through
 * ToLua.Push as a Unity object.
 */
using System;
using LuaInterface;

public class AssetLoadTextureOperationWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(AssetLoadTextureOperation), typeof(AssetLoadOperation));
		L.RegVar("Error", get_Error, null);
		L.RegVar("Texture", get_Texture, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Error(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			AssetLoadTextureOperation obj = (AssetLoadTextureOperation)o;
			string ret = obj.Error;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// Errors are reported the same way as in the other getters here: a nil self gets the
			// nil-index message, other failures their exception message.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Error on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Texture(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			AssetLoadTextureOperation obj = (AssetLoadTextureOperation)o;
			UnityEngine.Texture2D ret = obj.Texture;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Texture on a nil value" : e.Message);
		}
	}
}
