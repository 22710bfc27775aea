/*
 * Binds the static helpers of IOSNative to Lua, together with a parameterless New constructor. No
 * instance is passed, so every method wrapper reads its strings starting at stack slot 1. Each
 * wrapper checks the exact argument count, forwards the arguments to the static IOSNative method
 * and returns no values to Lua. Exceptions thrown on the C# side come back to Lua as errors.
 */
using UnityEngine;
using System;

public class IOSNativeWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(IOSNative), typeof(System.Object));
		L.RegFunction("showRateUsPopUP", new LuaInterface.LuaCSFunction(showRateUsPopUP));
		L.RegFunction("showDialog", new LuaInterface.LuaCSFunction(showDialog));
		L.RegFunction("showMessage", new LuaInterface.LuaCSFunction(showMessage));
		L.RegFunction("RedirectToAppStoreRatingPage", new LuaInterface.LuaCSFunction(RedirectToAppStoreRatingPage));
		L.RegFunction("RedirectToWebPage", new LuaInterface.LuaCSFunction(RedirectToWebPage));
		L.RegFunction("DismissCurrentAlert", new LuaInterface.LuaCSFunction(DismissCurrentAlert));
		// New is the only entry that builds an IOSNative instance; none of the other entries uses
		// one.
		L.RegFunction("New", _CreateIOSNative);
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateIOSNative(IntPtr L)
	{
		try
		{
			// Only a call with no arguments constructs the object; any other count raises the
			// invalid-arguments error through luaL_throw.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				IOSNative obj = new IOSNative();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: IOSNative.New");
			}
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int showRateUsPopUP(IntPtr L)
	{
		try
		{
			// This is a static call, so Lua must use dot syntax. Calling IOSNative:showRateUsPopUP
			// with five strings passes six values, counting the implicit self, and fails this
			// count check.
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			// Each slot is read with CheckString and passed on in stack order, so the Lua argument
			// order must match the C# parameter order.
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			string arg2 = LuaInterface.ToLua.CheckString(L, 3);
			string arg3 = LuaInterface.ToLua.CheckString(L, 4);
			string arg4 = LuaInterface.ToLua.CheckString(L, 5);
			IOSNative.showRateUsPopUP(arg0,arg1,arg2,arg3,arg4);
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int showDialog(IntPtr L)
	{
		try
		{
			// Follows the same pattern with four strings: the count must be exactly 4, and the
			// strings are read from slots 1 to 4.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			string arg2 = LuaInterface.ToLua.CheckString(L, 3);
			string arg3 = LuaInterface.ToLua.CheckString(L, 4);
			IOSNative.showDialog(arg0,arg1,arg2,arg3);
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int showMessage(IntPtr L)
	{
		try
		{
			// Three strings, read from slots 1 to 3 and passed through in that order.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			string arg2 = LuaInterface.ToLua.CheckString(L, 3);
			IOSNative.showMessage(arg0,arg1,arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int RedirectToAppStoreRatingPage(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The single string comes from slot 1, because no instance occupies it.
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			IOSNative.RedirectToAppStoreRatingPage(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int RedirectToWebPage(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			IOSNative.RedirectToWebPage(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int DismissCurrentAlert(IntPtr L)
	{
		try
		{
			// Zero arguments are allowed. Any value passed, including the implicit self added by
			// colon syntax, makes this call fail.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			
			IOSNative.DismissCurrentAlert();
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
