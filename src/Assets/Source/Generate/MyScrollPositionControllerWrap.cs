/*
 * Exposes MyScrollPositionController to Lua through ToLua. Register opens a class entry, maps each
 * Lua name to a static callback and closes the entry. Each callback reads its arguments from the
 * Lua stack, where slot 1 is the controller itself. It then calls the matching C# member, pushes
 * any result and returns how many values it pushed. Exceptions are caught and passed to
 * toluaL_exception, so they surface in Lua as errors instead of escaping into native code.
 */
using System;
using LuaInterface;

public class MyScrollPositionControllerWrap
{
    public static void Register(LuaState L)
    {
        // Naming UIBehaviour as the base ties this class to that type's registration, so inherited
        // members resolve from Lua as well.
        L.BeginClass(typeof(MyScrollPositionController), typeof(UnityEngine.EventSystems.UIBehaviour), null);
        L.RegFunction("SetDataCount", SetDataCount);
        L.RegFunction("ScrollTo2", ScrollTo2);
        L.RegFunction("ScrollTo", ScrollTo);
        L.RegFunction("GetLoopPosition", GetLoopPosition);
        // Lua's == is routed to UnityEngine.Object equality, so a destroyed component compares
        // equal to nil the way it does in C#.
        L.RegFunction("__eq", op_Equality);
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.RegVar("directionOfRecognize", get_directionOfRecognize, set_directionOfRecognize);
        L.RegVar("movementType", get_movementType, set_movementType);
        L.RegVar("OnUpdatePosition", get_OnUpdatePosition, set_OnUpdatePosition);
        L.RegVar("OnItemSelected", get_OnItemSelected, set_OnItemSelected);
        // A null setter leaves CurrentScrollPosition and DataCount read-only from Lua.
        L.RegVar("CurrentScrollPosition", get_CurrentScrollPosition, null);
        L.RegVar("DataCount", get_DataCount, null);
        L.EndClass();
    }

    /// <summary>
    /// Static methods handed to native code as callbacks need this attribute on ahead-of-time
    /// platforms such as IL2CPP.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SetDataCount(IntPtr L)
    {
        try
        {
            // Two arguments are expected: the controller and the item count.
            ToLua.CheckArgsCount(L, 2);
            MyScrollPositionController obj = (MyScrollPositionController)ToLua.CheckObject(L, 1, typeof(MyScrollPositionController));
            // luaL_checknumber returns a double, and the cast truncates toward zero, so 2.7
            // becomes 2.
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.SetDataCount(arg0);
            return 0;
        }
        catch (Exception e)
        {
            // The returned count only satisfies the callback signature. The exception itself
            // becomes a Lua error.
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int ScrollTo2(IntPtr L)
    {
        try
        {
            // Three arguments are expected: the controller, the offset and the duration.
            ToLua.CheckArgsCount(L, 3);
            MyScrollPositionController obj = (MyScrollPositionController)ToLua.CheckObject(L, 1, typeof(MyScrollPositionController));
            float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
            float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
            obj.ScrollTo2(arg0, arg1);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int ScrollTo(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            MyScrollPositionController obj = (MyScrollPositionController)ToLua.CheckObject(L, 1, typeof(MyScrollPositionController));
            // The index is truncated like any number passed from Lua. An out-of-range result is
            // then ignored by ScrollTo.
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
            obj.ScrollTo(arg0, arg1);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetLoopPosition(IntPtr L)
    {
        try
        {
            // The arguments are the controller, a position and a step count; the step count is
            // truncated to an int.
            ToLua.CheckArgsCount(L, 3);
            MyScrollPositionController obj = (MyScrollPositionController)ToLua.CheckObject(L, 1, typeof(MyScrollPositionController));
            float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
            int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
            float ret = obj.GetLoopPosition(arg0, arg1);
            LuaDLL.lua_pushnumber(L, ret);
            // Returning 1 tells Lua that one value, the computed position, is on the stack.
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
            // ToObject is used instead of CheckObject, so nil can be compared. A value that is not
            // a UnityEngine.Object fails the cast and turns into a Lua error.
            UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
            UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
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
    static int get_directionOfRecognize(IntPtr L)
    {
        // o is declared outside the try so the catch can tell a missing controller from any other
        // failure.
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            MyScrollPositionController obj = (MyScrollPositionController)o;
            MyScrollPositionController.ScrollDirection ret = obj.directionOfRecognize;
            ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            // When self is nil, Lua gets a readable indexing message instead of the raw
            // null-reference text.
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index directionOfRecognize on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_movementType(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            MyScrollPositionController obj = (MyScrollPositionController)o;
            MyScrollPositionController.MovementType ret = obj.movementType;
            ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index movementType on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_OnUpdatePosition(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            MyScrollPositionController obj = (MyScrollPositionController)o;
            MyScrollPositionController.UpdatePositionEvent ret = obj.OnUpdatePosition;
            // The event object itself is pushed, so listeners that Lua adds attach to the instance
            // the controller holds.
            ToLua.PushObject(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index OnUpdatePosition on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_OnItemSelected(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            MyScrollPositionController obj = (MyScrollPositionController)o;
            MyScrollPositionController.ItemSelectedEvent ret = obj.OnItemSelected;
            ToLua.PushObject(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index OnItemSelected on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_CurrentScrollPosition(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            MyScrollPositionController obj = (MyScrollPositionController)o;
            float ret = obj.CurrentScrollPosition;
            LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CurrentScrollPosition on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_DataCount(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            MyScrollPositionController obj = (MyScrollPositionController)o;
            int ret = obj.DataCount;
            // DataCount is pushed as a Lua integer, while the scroll position above goes out as a
            // float number.
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index DataCount on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_directionOfRecognize(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            MyScrollPositionController obj = (MyScrollPositionController)o;
            // CheckObject rejects any value that is not this enum type before the field is
            // changed.
            MyScrollPositionController.ScrollDirection arg0 = (MyScrollPositionController.ScrollDirection)ToLua.CheckObject(L, 2, typeof(MyScrollPositionController.ScrollDirection));
            obj.directionOfRecognize = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index directionOfRecognize on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_movementType(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            MyScrollPositionController obj = (MyScrollPositionController)o;
            MyScrollPositionController.MovementType arg0 = (MyScrollPositionController.MovementType)ToLua.CheckObject(L, 2, typeof(MyScrollPositionController.MovementType));
            obj.movementType = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index movementType on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_OnUpdatePosition(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            MyScrollPositionController obj = (MyScrollPositionController)o;
            // Only values of the event's own type are accepted, and the controller's field is
            // replaced with the new value.
            MyScrollPositionController.UpdatePositionEvent arg0 = (MyScrollPositionController.UpdatePositionEvent)ToLua.CheckObject(L, 2, typeof(MyScrollPositionController.UpdatePositionEvent));
            obj.OnUpdatePosition = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index OnUpdatePosition on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_OnItemSelected(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            MyScrollPositionController obj = (MyScrollPositionController)o;
            MyScrollPositionController.ItemSelectedEvent arg0 = (MyScrollPositionController.ItemSelectedEvent)ToLua.CheckObject(L, 2, typeof(MyScrollPositionController.ItemSelectedEvent));
            // Replacing the event means ScrollTo fires the new instance, so listeners on the old
            // one stop being called.
            obj.OnItemSelected = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index OnItemSelected on a nil value" : e.Message);
        }
    }
}
