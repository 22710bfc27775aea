/*
 * Exposes an IAPPlugin component to Lua through the tolua binding. Register builds the Lua class
 * table. Each private static function is a Lua C function: it reads its arguments off the Lua
 * stack, checks their count and types, calls the matching IAPPlugin member and pushes any result
 * back. Instance methods expect the object in stack slot 1, so Lua calls them with colon syntax.
 * Any C# exception raised along the way is turned into a Lua error instead of escaping into native
 * code.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Object = UnityEngine.Object;

public class IAPPluginWrap
{
	/// <summary>
	/// BeginClass and EndClass bracket every registration, so entries must be added between them.
	/// MonoBehaviour is named as the base type, so members not listed here are looked up on it. No
	/// New entry is registered, so Lua cannot construct an IAPPlugin and must work with an instance
	/// obtained elsewhere.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(IAPPlugin), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("AddListener", new LuaInterface.LuaCSFunction(AddListener));
		L.RegFunction("RemoveListener", new LuaInterface.LuaCSFunction(RemoveListener));
		L.RegFunction("RemoveAllListeners", new LuaInterface.LuaCSFunction(RemoveAllListeners));
		L.RegFunction("Clear", new LuaInterface.LuaCSFunction(Clear));
		L.RegFunction("Notify", new LuaInterface.LuaCSFunction(Notify));
		L.RegFunction("GetMD5", new LuaInterface.LuaCSFunction(GetMD5));
		L.RegFunction("sendService", new LuaInterface.LuaCSFunction(sendService));
		L.RegFunction("PayCallBack", new LuaInterface.LuaCSFunction(PayCallBack));
		// __eq makes Lua's == operator compare two wrapped objects through op_Equality rather than
		// by userdata identity.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}
	
	
	/// <summary>
	/// The attribute lets native Lua code call this static method back in AOT builds such as iOS.
	/// Exactly four slots are required: the instance, a string, a Lua function and a Lua table. Any
	/// other count makes CheckArgsCount raise a Lua error.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int AddListener(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			IAPPlugin obj = (IAPPlugin)LuaInterface.ToLua.CheckObject(L, 1, typeof(IAPPlugin));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			LuaInterface.LuaFunction arg1 = LuaInterface.ToLua.CheckLuaFunction(L, 3);
			LuaInterface.LuaTable arg2 = LuaInterface.ToLua.CheckLuaTable(L, 4);
			obj.AddListener(arg0, arg1, arg2);
			// Returning 0 tells Lua that no results were pushed.
			return 0;
		}
		catch(Exception e)
		{
			// toluaL_exception reports the C# exception as a Lua error, so a failed type check or
			// a throw inside AddListener surfaces to the Lua caller.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int RemoveListener(IntPtr L)
	{
		try
		{
			// Takes the same four slots as AddListener, in the same order and with the same types.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			IAPPlugin obj = (IAPPlugin)LuaInterface.ToLua.CheckObject(L, 1, typeof(IAPPlugin));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			LuaInterface.LuaFunction arg1 = LuaInterface.ToLua.CheckLuaFunction(L, 3);
			LuaInterface.LuaTable arg2 = LuaInterface.ToLua.CheckLuaTable(L, 4);
			obj.RemoveListener(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int RemoveAllListeners(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			IAPPlugin obj = (IAPPlugin)LuaInterface.ToLua.CheckObject(L, 1, typeof(IAPPlugin));
			obj.RemoveAllListeners();
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Clear(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			IAPPlugin obj = (IAPPlugin)LuaInterface.ToLua.CheckObject(L, 1, typeof(IAPPlugin));
			obj.Clear();
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Notify(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			IAPPlugin obj = (IAPPlugin)LuaInterface.ToLua.CheckObject(L, 1, typeof(IAPPlugin));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// The third slot must hold a wrapped DynamicDictionary object; CheckObject raises a
			// Lua error for any other type.
			DynamicDictionary arg1 = (DynamicDictionary)LuaInterface.ToLua.CheckObject(L, 3, typeof(DynamicDictionary));
			obj.Notify(arg0,arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    private static int GetMD5(IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            IAPPlugin obj = (IAPPlugin)LuaInterface.ToLua.CheckObject(L, 1, typeof(IAPPlugin));
            string arg0 = LuaInterface.ToLua.CheckString(L, 2);
            string o = obj.GetMD5(arg0);
            LuaInterface.LuaDLL.lua_pushstring(L, o);
            // Returning 1 gives Lua a single result, the string GetMD5 produced from the argument.
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
	
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int sendService(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			IAPPlugin obj = (IAPPlugin)LuaInterface.ToLua.CheckObject(L, 1, typeof(IAPPlugin));
			UnityEngine.Networking.UnityWebRequest arg0 = (UnityEngine.Networking.UnityWebRequest)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Networking.UnityWebRequest));
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			// The enumerator is handed back to Lua as an object; this wrapper never advances it.
			System.Collections.IEnumerator o = obj.sendService(arg0,arg1);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int PayCallBack(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			IAPPlugin obj = (IAPPlugin)LuaInterface.ToLua.CheckObject(L, 1, typeof(IAPPlugin));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.PayCallBack(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	

	
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject is used instead of CheckObject, so either side may be nil. The cast then
			// throws for any value that is not a UnityEngine.Object, and the catch reports that as
			// a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Unity's overloaded == applies here, so a destroyed object compares equal to nil, and
			// two references to the same object compare equal.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
