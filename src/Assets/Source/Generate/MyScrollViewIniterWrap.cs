/*
 * Exposes MyScrollViewIniter to Lua with equality, string conversion and read/write access to
 * followers. It uses the same stack layout and error handling as the controller binding.
 */
using System;
using LuaInterface;

public class MyScrollViewIniterWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(MyScrollViewIniter), typeof(UnityEngine.MonoBehaviour), null);
        L.RegFunction("__eq", op_Equality);
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.RegVar("followers", get_followers, set_followers);
        L.EndClass();
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int op_Equality(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
            UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
            // Compares with UnityEngine.Object equality, so a destroyed component equals nil.
            bool o = arg0 == arg1;
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_followers(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            MyScrollViewIniter obj = (MyScrollViewIniter)o;
            UnityEngine.GameObject[] ret = obj.followers;
            // Pushes the whole GameObject array as one value.
            ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index followers on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_followers(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            MyScrollViewIniter obj = (MyScrollViewIniter)o;
            // Listeners are added only in Start. Assigning followers afterwards therefore does not
            // hook the new objects to the click handler.
            UnityEngine.GameObject[] arg0 = ToLua.CheckObjectArray<UnityEngine.GameObject>(L, 2);
            obj.followers = arg0;
            return 0;
        }
        catch (Exception e)
        {
            // When self is nil, Lua gets an indexing message; otherwise it gets the exception's
            // own text.
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index followers on a nil value" : e.Message);
        }
    }
}
