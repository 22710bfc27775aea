/*
 * Exposes the static BitUtil helpers to Lua as the BitUtil library. Each wrapper checks the
 * argument count, reads each argument as a Lua number, truncates it to a C# int, and pushes the
 * int result back as a Lua integer. Errors from the count check, the number check or BitUtil
 * itself become Lua errors through toluaL_exception.
 */
using System;

public class BitUtilWrap
{
	public BitUtilWrap()
	{
	}
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginStaticLibs makes this a plain library table with no instances, so callers use
		// BitUtil.And(a, b) without a self argument.
		L.BeginStaticLibs("BitUtil");
		L.RegFunction("And", (LuaInterface.LuaCSFunction)And);
		L.RegFunction("Or", (LuaInterface.LuaCSFunction)Or);
		L.RegFunction("Xor", (LuaInterface.LuaCSFunction)Xor);
		L.RegFunction("Not", (LuaInterface.LuaCSFunction)Not);
		L.RegFunction("Lshift", (LuaInterface.LuaCSFunction)Lshift);
		L.RegFunction("Rshift", (LuaInterface.LuaCSFunction)Rshift);
		L.EndStaticLibs();
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int And(System.IntPtr L)
	{
		try
		{
			// Exactly two arguments are required. Passing one, or three, raises a Lua error before
			// any number is read.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// luaL_checknumber yields a double, and the cast to int truncates toward zero: 3.7
			// becomes 3 and -3.7 becomes -3, so fractional input loses its fraction before the bit
			// operation.
			int left = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			int right = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int result = BitUtil.And(left, right);
			LuaInterface.LuaDLL.lua_pushinteger(L, result);
			return 1;
		}
		catch (System.Exception ex)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, ex, null);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Or(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			int left = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			int right = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int result = BitUtil.Or(left, right);
			LuaInterface.LuaDLL.lua_pushinteger(L, result);
			return 1;
		}
		catch (System.Exception ex)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, ex, null);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Xor(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			int left = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			int right = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int result = BitUtil.Xor(left, right);
			LuaInterface.LuaDLL.lua_pushinteger(L, result);
			return 1;
		}
		catch (System.Exception ex)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, ex, null);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Not(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Not takes a single operand, so its count check is 1, not 2.
			int value = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			int result = BitUtil.Not(value);
			LuaInterface.LuaDLL.lua_pushinteger(L, result);
			return 1;
		}
		catch (System.Exception ex)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, ex, null);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Lshift(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			int value = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			// The shift count goes through the same truncating cast as the value, so a count of
			// 2.9 shifts by 2.
			int bits = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int result = BitUtil.Lshift(value, bits);
			LuaInterface.LuaDLL.lua_pushinteger(L, result);
			return 1;
		}
		catch (System.Exception ex)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, ex, null);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Rshift(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			int value = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			int bits = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// Whatever BitUtil.Rshift returns is pushed unchanged; this wrapper adds no masking or
			// range handling of its own.
			int result = BitUtil.Rshift(value, bits);
			LuaInterface.LuaDLL.lua_pushinteger(L, result);
			return 1;
		}
		catch (System.Exception ex)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, ex, null);
		}
	}
}
