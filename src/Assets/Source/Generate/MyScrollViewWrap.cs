/*
 * Exposes MyScrollView to Lua: UpdateData, the two inserted-cell methods, equality and string
 * conversion. Each callback checks its argument count, takes the view from slot 1, calls the
 * member and pushes any result. Failures reach Lua as errors through toluaL_exception.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class MyScrollViewWrap
{
    public static void Register(LuaState L)
    {
        // The generic base is named exactly, so members inherited from MyFancyScrollView resolve
        // through that type's registration.
        L.BeginClass(typeof(MyScrollView), typeof(MyFancyScrollView<MyCellDto, MyScrollViewContext>), null);
        L.RegFunction("UpdateData", UpdateData);
        L.RegFunction("AddInsertedCell", AddInsertedCell);
        L.RegFunction("RemoveInsertedCell", RemoveInsertedCell);
        L.RegFunction("__eq", op_Equality);
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int UpdateData(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            MyScrollView obj = (MyScrollView)ToLua.CheckObject(L, 1, typeof(MyScrollView));
            // The second argument must pass ToLua's check as a List<MyCellDto>.
            List<MyCellDto> arg0 = (List<MyCellDto>)ToLua.CheckObject(L, 2, typeof(List<MyCellDto>));
            // obj is typed as MyScrollView, so the hiding UpdateData runs and SelectedIndex is
            // reset to -1.
            obj.UpdateData(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int AddInsertedCell(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            MyScrollView obj = (MyScrollView)ToLua.CheckObject(L, 1, typeof(MyScrollView));
            float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
            UnityEngine.GameObject o = obj.AddInsertedCell(arg0);
            // The cast to UnityEngine.Object selects ToLua's Unity-object push overload for the
            // returned cell.
            ToLua.Push(L, (UnityEngine.Object)o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int RemoveInsertedCell(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            MyScrollView obj = (MyScrollView)ToLua.CheckObject(L, 1, typeof(MyScrollView));
            // CheckUnityObject requires a GameObject in slot 2 before the call is made.
            UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
            bool o = obj.RemoveInsertedCell(arg0);
            // The bool result goes back to Lua as a boolean, and returning 1 reports that one
            // value.
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int op_Equality(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
            UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
            // Unity's equality operator treats a destroyed view as equal to nil.
            bool o = arg0 == arg1;
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }
}
