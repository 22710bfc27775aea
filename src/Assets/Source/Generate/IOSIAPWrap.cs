/*
 * Binds IOSIAP to Lua. Register declares the class with System.Object as its base, maps each Lua
 * name to a static wrapper, adds a parameterless New constructor and exposes productInfo as a
 * readable and writable field. Each wrapper validates the Lua stack, calls into the IOSIAP
 * instance taken from slot 1 and converts any exception into a Lua error. getInstance is the one
 * wrapper that takes no instance, so Lua calls it with dot syntax.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class IOSIAPWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(IOSIAP), typeof(System.Object));
		L.RegFunction("getInstance", new LuaInterface.LuaCSFunction(getInstance));
		L.RegFunction("Init", new LuaInterface.LuaCSFunction(Init));
		L.RegFunction("BuyProductById", new LuaInterface.LuaCSFunction(BuyProductById));
		L.RegFunction("RestoreProductById", new LuaInterface.LuaCSFunction(RestoreProductById));
		L.RegFunction("setAlreadyBuy", new LuaInterface.LuaCSFunction(setAlreadyBuy));
		L.RegFunction("CheckAlreadyBuy", new LuaInterface.LuaCSFunction(CheckAlreadyBuy));
		L.RegFunction("New", _CreateIOSIAP);
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// RegVar pairs a getter with a setter, so Lua reads and assigns obj.productInfo as if it
		// were a field.
		L.RegVar("productInfo", new LuaInterface.LuaCSFunction(get_productInfo), new LuaInterface.LuaCSFunction(set_productInfo));
		L.EndClass();
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateIOSIAP(IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments. Only the empty call IOSIAP.New() builds an
			// object; IOSIAP.New(1) has a count of 1 and raises the invalid-arguments error.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				IOSIAP obj = new IOSIAP();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: IOSIAP.New");
			}
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int getInstance(IntPtr L)
	{
		try
		{
			// Exactly zero arguments are allowed. IOSIAP:getInstance() therefore fails, because
			// colon syntax passes the class table as an extra first argument and the count becomes
			// 1.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			IOSIAP o = IOSIAP.getInstance();
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Init(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			IOSIAP obj = (IOSIAP)LuaInterface.ToLua.CheckObject(L, 1, typeof(IOSIAP));
			obj.Init();
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int BuyProductById(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			IOSIAP obj = (IOSIAP)LuaInterface.ToLua.CheckObject(L, 1, typeof(IOSIAP));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.BuyProductById(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int RestoreProductById(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			IOSIAP obj = (IOSIAP)LuaInterface.ToLua.CheckObject(L, 1, typeof(IOSIAP));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.RestoreProductById(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int setAlreadyBuy(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			IOSIAP obj = (IOSIAP)LuaInterface.ToLua.CheckObject(L, 1, typeof(IOSIAP));
			// luaL_checkboolean raises a Lua error unless slot 2 holds a boolean.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.setAlreadyBuy(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int CheckAlreadyBuy(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			IOSIAP obj = (IOSIAP)LuaInterface.ToLua.CheckObject(L, 1, typeof(IOSIAP));
			bool o = obj.CheckAlreadyBuy();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_productInfo(IntPtr L)
	{
		object o = null;
		
		try
		{
			// ToObject does not check the type. A nil self leaves o null, the property read
			// throws, and the catch replaces the message with the nil-index text. A self that is
			// not an IOSIAP fails the cast and keeps the exception's own message.
			o = LuaInterface.ToLua.ToObject(L, 1);
			IOSIAP obj = (IOSIAP)o;
			System.Collections.Generic.List<string> ret = obj.productInfo;
			// The list is pushed to Lua as a wrapped C# object, not converted into a Lua table.
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index productInfo on a nil value" : e.Message);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_productInfo(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			IOSIAP obj = (IOSIAP)o;
			// The new value must already be a wrapped List<string>; CheckObject raises an error
			// for any other type.
			System.Collections.Generic.List<string> arg0 = (System.Collections.Generic.List<string>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<string>));
			obj.productInfo = arg0;
			return 0;
		}
		catch(Exception e)
		{
			// Follows the same message rule as the getter: a null self gives the nil-index text,
			// and any other failure keeps e.Message.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index productInfo on a nil value" : e.Message);
		}
	}
}
