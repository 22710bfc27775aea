/// <summary>
/// Makes Zenlarel.ReceptorManager callable from Lua through tolua, registered as a subclass of
/// Zenlarel.Module so the base bindings are inherited. Lua can add or remove a receptor under a
/// string key, send a notification with any number of extra arguments, call RemoveSelf and read the
/// static Instance. Instance methods expect the manager itself at stack index 1, which the
/// method-call syntax supplies. Failures, including argument-type errors, are reported through
/// toluaL_exception.
/// </summary>
public class Zenlarel_ReceptorManagerWrap {
	public static void Register(LuaInterface.LuaState L) {
		L.BeginClass(typeof(Zenlarel.ReceptorManager), typeof(Zenlarel.Module), null);
		L.RegFunction("AddReceptor", AddReceptor);
		L.RegFunction("RemoveReceptor", RemoveReceptor);
		L.RegFunction("Notify", Notify);
		L.RegFunction("RemoveSelf", RemoveSelf);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// The setter is null, so Instance is read-only from Lua.
		L.RegVar("Instance", get_Instance, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddReceptor(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			Zenlarel.ReceptorManager obj = (Zenlarel.ReceptorManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(Zenlarel.ReceptorManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// The receptor must be a Unity object of type Receptor, checked at stack index 3.
			Zenlarel.Receptor arg1 = (Zenlarel.Receptor)LuaInterface.ToLua.CheckUnityObject(L, 3, typeof(Zenlarel.Receptor));
			obj.AddReceptor(arg0, arg1);
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RemoveReceptor(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			Zenlarel.ReceptorManager obj = (Zenlarel.ReceptorManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(Zenlarel.ReceptorManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			Zenlarel.Receptor arg1 = (Zenlarel.Receptor)LuaInterface.ToLua.CheckUnityObject(L, 3, typeof(Zenlarel.Receptor));
			obj.RemoveReceptor(arg0, arg1);
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Notify(System.IntPtr L) {
		try {
			// The top index counts every argument, including the manager and the event name.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			Zenlarel.ReceptorManager obj = (Zenlarel.ReceptorManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(Zenlarel.ReceptorManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// The extra arguments begin at index 3, and there are count minus 2 of them. For
			// example, calling Notify with the manager, "evt", a and b gives a count of 4, so a
			// and b become a 2-element array. With no extras the array holds 0 items.
			object[] objs1 = LuaInterface.ToLua.ToParamsObject(L, 3, count - 2);
			obj.Notify(arg0, objs1);
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RemoveSelf(System.IntPtr L) {
		try {
			// Only the receiver is allowed, so any extra argument makes the call fail.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Zenlarel.ReceptorManager obj = (Zenlarel.ReceptorManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(Zenlarel.ReceptorManager));
			obj.RemoveSelf();
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L) {
		try {
		    LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Because this uses Unity's equality, a destroyed manager equals nil in Lua
			// comparisons.
			bool o = arg0==arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Instance(System.IntPtr L) {
		try {
			// No receiver is read from the stack, so this getter works on the class table itself.
			// It pushes whatever the static property currently holds.
			LuaInterface.ToLua.Push(L, Zenlarel.ReceptorManager.Instance);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
