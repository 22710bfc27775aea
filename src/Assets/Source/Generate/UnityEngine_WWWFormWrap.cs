/*
 * Lets Lua create an empty WWWForm and add string fields to it, so that the form can be passed on
 * as a POST body, for example to UnityWebRequest.Post.
 */
using System;
using LuaInterface;

public class UnityEngine_WWWFormWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.WWWForm), typeof(System.Object));
		L.RegFunction("AddField", AddField);
		L.RegFunction("New", _CreateUnityEngine_WWWForm);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateUnityEngine_WWWForm(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only the zero-argument constructor is bound, so WWWForm.New() works while
			// WWWForm.New(x) raises the invalid-arguments error.
			if (count == 0)
			{
				UnityEngine.WWWForm obj = new UnityEngine.WWWForm();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UnityEngine.WWWForm.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddField(IntPtr L)
	{
		try
		{
			// Takes three arguments, the form, the field name and the value, with both of the last
			// two as strings; nothing is returned to Lua.
			ToLua.CheckArgsCount(L, 3);
			UnityEngine.WWWForm obj = (UnityEngine.WWWForm)ToLua.CheckObject(L, 1, typeof(UnityEngine.WWWForm));
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			obj.AddField(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
