using LuaInterface;

public static class LuaBinder
{
	public static void Bind(LuaState L)
	{
		L.BeginModule(null);
		BitUtilWrap.Register(L);
		L.EndModule();
	}
}
