/// <summary>
/// Makes Zenlarel.Module callable from Lua through tolua. Register declares the class with
/// MonoBehaviour as its base and binds Initialize, an equality metamethod and the shared tostring
/// helper. Each callback reads its arguments from the Lua stack and returns how many results it
/// pushed. Any exception is handed to toluaL_exception, which reports it to the Lua side.
/// </summary>
public class Zenlarel_ModuleWrap {
	public static void Register(LuaInterface.LuaState L) {
		L.BeginClass(typeof(Zenlarel.Module), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("Initialize", Initialize);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Initialize(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Zenlarel.Module obj = (Zenlarel.Module)LuaInterface.ToLua.CheckObject(L, 1, typeof(Zenlarel.Module));
			obj.Initialize();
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
			// ToObject is used rather than CheckObject, so nil is accepted here. A value that is
			// not a UnityEngine.Object fails the cast, and that exception becomes a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Both operands are typed as UnityEngine.Object, so Unity's overloaded == is used.
			// Under it, a destroyed object compares equal to null.
			bool o = arg0==arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
