/*
 * Registers AssetLoadOperation in Lua with one method, IsDone. It demands exactly one argument of
 * that type and pushes the bool result; a wrong count or type becomes a Lua error.
 */
using System;
using LuaInterface;

public class AssetLoadOperationWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(AssetLoadOperation), typeof(System.Object));
		L.RegFunction("IsDone", IsDone);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IsDone(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AssetLoadOperation obj = (AssetLoadOperation)ToLua.CheckObject(L, 1, typeof(AssetLoadOperation));
			bool o = obj.IsDone();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
