using LuaInterface;

public static class LuaBinder
{
	public static void Bind(LuaState L)
	{
		L.BeginModule(null);
		BitUtilWrap.Register(L);
		DynamicDictionaryWrap.Register(L);
		DynamicListWrap.Register(L);
		HuaweiManagerWrap.Register(L);
		GameMainWrap.Register(L);
		L.BeginModule("Zenlarel");
		Zenlarel_ModuleWrap.Register(L);
		Zenlarel_ReceptorManagerWrap.Register(L);
		Zenlarel_SettingManagerWrap.Register(L);
		L.EndModule();
		L.EndModule();
	}
}
