/// <summary>
/// Exposes the static LocalizeUtil.GetTranslation to Lua. A Lua call passes exactly one string,
/// with no object in slot 1, and gets the translated string back as its single result.
/// </summary>
public class LocalizeUtilWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(LocalizeUtil), typeof(System.Object));
		L.RegFunction("GetTranslation", GetTranslation);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetTranslation(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string o = LocalizeUtil.GetTranslation(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
}
