/*
 * Registers LuaNotifier with ToLua so Lua scripts can add and remove listeners, clear them, send
 * notifications and read the notifier's string constants. Register declares the class under
 * UnityEngine.MonoBehaviour, maps five instance methods and the __eq and __tostring metamethods,
 * then exposes each constant as a read-only variable. Method callbacks check the exact argument
 * count, with the notifier in slot 1, convert the remaining slots, call LuaNotifier and return 0
 * because they push nothing. Constant getters read no arguments, push one string and return 1. An
 * exception in any callback is passed to toluaL_exception rather than propagating out.
 */
using System;
using LuaInterface;

public class LuaNotifierWrap
{
    public static void Register(LuaState L)
    {
        // BeginClass and EndClass must bracket every registration. The base type
        // UnityEngine.MonoBehaviour links this class to that type's registered members on the Lua
        // side.
        L.BeginClass(typeof(LuaNotifier), typeof(UnityEngine.MonoBehaviour), null);
        // Method groups convert implicitly to LuaCSFunction here. This registers the same way as
        // the explicit new LuaCSFunction(...) form used in LuaManagerWrap.
        L.RegFunction("AddListener", AddListener);
        L.RegFunction("RemoveListener", RemoveListener);
        L.RegFunction("RemoveAllListeners", RemoveAllListeners);
        L.RegFunction("Clear", Clear);
        L.RegFunction("Notify", Notify);
        // Lua's == on two notifier userdata and tostring() dispatch to these metamethod callbacks.
        L.RegFunction("__eq", op_Equality);
        L.RegFunction("__tostring", ToLua.op_ToString);
        // Every constant is registered with a null setter, so Lua can read it, but no setter here
        // handles an assignment.
        L.RegVar("KEY_ONCLICK", get_KEY_ONCLICK, null);
        L.RegVar("KEY_ONPOINTERDOWN", get_KEY_ONPOINTERDOWN, null);
        L.RegVar("KEY_ONPOINTERUP", get_KEY_ONPOINTERUP, null);
        L.RegVar("KEY_ONTRIGGERENTER2D", get_KEY_ONTRIGGERENTER2D, null);
        L.RegVar("KEY_ONENDEDIT", get_KEY_ONENDEDIT, null);
        L.RegVar("ANIMATION_EVENT", get_ANIMATION_EVENT, null);
        L.RegVar("ON_VALUE_CHANGED", get_ON_VALUE_CHANGED, null);
        L.RegVar("ON_TAKE_PHOTO_START", get_ON_TAKE_PHOTO_START, null);
        L.RegVar("ON_TAKE_PHOTO_END", get_ON_TAKE_PHOTO_END, null);
        L.RegVar("ON_REQUEST_AUTHORIZATION", get_ON_REQUEST_AUTHORIZATION, null);
        L.RegVar("EASYTOUCH_ONTOUCHSTART", get_EASYTOUCH_ONTOUCHSTART, null);
        L.RegVar("EASYTOUCH_ONTOUCHDOWN", get_EASYTOUCH_ONTOUCHDOWN, null);
        L.RegVar("EASYTOUCH_ONTOUCHUP", get_EASYTOUCH_ONTOUCHUP, null);
        L.RegVar("EASYTOUCH_ONDRAGSTART", get_EASYTOUCH_ONDRAGSTART, null);
        L.RegVar("EASYTOUCH_ONDRAG", get_EASYTOUCH_ONDRAG, null);
        L.RegVar("EASYTOUCH_ONDRAGEND", get_EASYTOUCH_ONDRAGEND, null);
        L.RegVar("EASYTOUCH_ONSWIPEEND", get_EASYTOUCH_ONSWIPEEND, null);
        L.RegVar("EASYTOUCH_ONSWIPESTART", get_EASYTOUCH_ONSWIPESTART, null);
        L.RegVar("EASYTOUCH_ONSWIPE", get_EASYTOUCH_ONSWIPE, null);
        L.RegVar("ON_SELECTED", get_ON_SELECTED, null);
        L.RegVar("ON_FIRST_FRAME", get_ON_FIRST_FRAME, null);
        L.RegVar("ON_LAST_FRAME", get_ON_LAST_FRAME, null);
        L.RegVar("ON_CHANGE", get_ON_CHANGE, null);
        L.EndClass();
    }

    /// <summary>
    /// The Lua call shape is notifier:AddListener(key, func, tbl), which is four slots including
    /// the notifier. Slot 3 must be a Lua function and slot 4 a Lua table. They are wrapped as
    /// LuaFunction and LuaTable before being passed on.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int AddListener(IntPtr L)
    {
        try
        {
            // Any count other than four is rejected before a slot is read.
            ToLua.CheckArgsCount(L, 4);
            LuaNotifier obj = (LuaNotifier)ToLua.CheckObject(L, 1, typeof(LuaNotifier));
            string arg0 = ToLua.CheckString(L, 2);
            LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
            LuaTable arg2 = ToLua.CheckLuaTable(L, 4);
            obj.AddListener(arg0, arg1, arg2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    /// <summary>
    /// Takes the same three arguments as AddListener, in the same order and with the same types, so
    /// a caller can pass the same key, function and table to both.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int RemoveListener(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 4);
            LuaNotifier obj = (LuaNotifier)ToLua.CheckObject(L, 1, typeof(LuaNotifier));
            string arg0 = ToLua.CheckString(L, 2);
            LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
            LuaTable arg2 = ToLua.CheckLuaTable(L, 4);
            obj.RemoveListener(arg0, arg1, arg2);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    /// <summary>
    /// Only a Lua table follows the notifier. It is passed to RemoveAllListeners as a LuaTable,
    /// with no key or function.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int RemoveAllListeners(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            LuaNotifier obj = (LuaNotifier)ToLua.CheckObject(L, 1, typeof(LuaNotifier));
            LuaTable arg0 = ToLua.CheckLuaTable(L, 2);
            obj.RemoveAllListeners(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    /// <summary>
    /// There are no arguments besides the notifier itself, hence the count of 1.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int Clear(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            LuaNotifier obj = (LuaNotifier)ToLua.CheckObject(L, 1, typeof(LuaNotifier));
            obj.Clear();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    /// <summary>
    /// Call shape: notifier:Notify(key, data). CheckObject requires slot 3 to be a
    /// DynamicDictionary object, so a value of any other type is rejected before LuaNotifier is
    /// called.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int Notify(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            LuaNotifier obj = (LuaNotifier)ToLua.CheckObject(L, 1, typeof(LuaNotifier));
            string arg0 = ToLua.CheckString(L, 2);
            DynamicDictionary arg1 = (DynamicDictionary)ToLua.CheckObject(L, 3, typeof(DynamicDictionary));
            obj.Notify(arg0, arg1);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    /// <summary>
    /// Backs __eq. Both operands are cast to UnityEngine.Object and compared with Unity's
    /// overloaded == rather than plain reference equality. A non-UnityEngine.Object operand makes
    /// the cast throw, and the catch reports it.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int op_Equality(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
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

    /// <summary>
    /// Getter for KEY_ONCLICK. It reads no arguments, pushes the string held by LuaNotifier and
    /// returns 1 for one result.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_KEY_ONCLICK(IntPtr L)
    {
        try
        {
            // lua_pushstring copies the text into the Lua state, so Lua holds its own string
            // value.
            LuaDLL.lua_pushstring(L, LuaNotifier.KEY_ONCLICK);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    /// <summary>
    /// Same one-string pattern for KEY_ONPOINTERDOWN. The argument count is not checked, so extra
    /// stack values are ignored.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_KEY_ONPOINTERDOWN(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushstring(L, LuaNotifier.KEY_ONPOINTERDOWN);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    /// <summary>
    /// Reads LuaNotifier.KEY_ONPOINTERUP on every access rather than caching it at registration.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_KEY_ONPOINTERUP(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushstring(L, LuaNotifier.KEY_ONPOINTERUP);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    /// <summary>
    /// The constant is a static member, so unlike the method callbacks there is no notifier in slot
    /// 1 to check.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_KEY_ONTRIGGERENTER2D(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushstring(L, LuaNotifier.KEY_ONTRIGGERENTER2D);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    /// <summary>
    /// Pushes KEY_ONENDEDIT as the single result.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_KEY_ONENDEDIT(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushstring(L, LuaNotifier.KEY_ONENDEDIT);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    /// <summary>
    /// ANIMATION_EVENT is read-only from Lua, like every constant registered in Register.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_ANIMATION_EVENT(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushstring(L, LuaNotifier.ANIMATION_EVENT);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    /// <summary>
    /// Pushes ON_VALUE_CHANGED; returning 1 tells Lua that one value sits on the stack.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_ON_VALUE_CHANGED(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushstring(L, LuaNotifier.ON_VALUE_CHANGED);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    /// <summary>
    /// ON_TAKE_PHOTO_START and ON_TAKE_PHOTO_END are separate strings, each with its own getter.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_ON_TAKE_PHOTO_START(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushstring(L, LuaNotifier.ON_TAKE_PHOTO_START);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    /// <summary>
    /// Pushes ON_TAKE_PHOTO_END as one string result.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_ON_TAKE_PHOTO_END(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushstring(L, LuaNotifier.ON_TAKE_PHOTO_END);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    /// <summary>
    /// Pushes ON_REQUEST_AUTHORIZATION; reading it from Lua changes no LuaNotifier state.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_ON_REQUEST_AUTHORIZATION(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushstring(L, LuaNotifier.ON_REQUEST_AUTHORIZATION);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    /// <summary>
    /// The EASYTOUCH getters that follow share this body and differ only in which static string
    /// they push.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_EASYTOUCH_ONTOUCHSTART(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushstring(L, LuaNotifier.EASYTOUCH_ONTOUCHSTART);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    /// <summary>
    /// Pushes EASYTOUCH_ONTOUCHDOWN as one string.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_EASYTOUCH_ONTOUCHDOWN(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushstring(L, LuaNotifier.EASYTOUCH_ONTOUCHDOWN);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    /// <summary>
    /// Pushes EASYTOUCH_ONTOUCHUP as one string.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_EASYTOUCH_ONTOUCHUP(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushstring(L, LuaNotifier.EASYTOUCH_ONTOUCHUP);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    /// <summary>
    /// Pushes EASYTOUCH_ONDRAGSTART as one string.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_EASYTOUCH_ONDRAGSTART(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushstring(L, LuaNotifier.EASYTOUCH_ONDRAGSTART);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    /// <summary>
    /// Pushes EASYTOUCH_ONDRAG as one string.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_EASYTOUCH_ONDRAG(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushstring(L, LuaNotifier.EASYTOUCH_ONDRAG);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    /// <summary>
    /// Pushes EASYTOUCH_ONDRAGEND as one string.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_EASYTOUCH_ONDRAGEND(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushstring(L, LuaNotifier.EASYTOUCH_ONDRAGEND);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    /// <summary>
    /// Registered before EASYTOUCH_ONSWIPESTART in Register, but Lua looks variables up by name, so
    /// registration order does not matter.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_EASYTOUCH_ONSWIPEEND(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushstring(L, LuaNotifier.EASYTOUCH_ONSWIPEEND);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_EASYTOUCH_ONSWIPESTART(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushstring(L, LuaNotifier.EASYTOUCH_ONSWIPESTART);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    /// <summary>
    /// Pushes EASYTOUCH_ONSWIPE as one string.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_EASYTOUCH_ONSWIPE(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushstring(L, LuaNotifier.EASYTOUCH_ONSWIPE);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    /// <summary>
    /// Pushes ON_SELECTED, read fresh from LuaNotifier on each access.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_ON_SELECTED(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushstring(L, LuaNotifier.ON_SELECTED);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    /// <summary>
    /// Pushes ON_FIRST_FRAME as one string result.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_ON_FIRST_FRAME(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushstring(L, LuaNotifier.ON_FIRST_FRAME);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    /// <summary>
    /// Pushes ON_LAST_FRAME as one string result.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_ON_LAST_FRAME(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushstring(L, LuaNotifier.ON_LAST_FRAME);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }

    /// <summary>
    /// Last constant getter. As with the others, an exception while pushing is reported through
    /// toluaL_exception.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_ON_CHANGE(IntPtr L)
    {
        try
        {
            LuaDLL.lua_pushstring(L, LuaNotifier.ON_CHANGE);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, null);
        }
    }
}
