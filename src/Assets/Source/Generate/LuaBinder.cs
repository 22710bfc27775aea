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
		IAPPluginWrap.Register(L);
		IOSIAPWrap.Register(L);
		IOSNativeWrap.Register(L);
		IOSToUnityWrap.Register(L);
		BleManagerWrap.Register(L);
		NetworkManagerWrap.Register(L);
		PingStateWrap.Register(L);
		GameMainWrap.Register(L);
		FileHelperWrap.Register(L);
		AssetUpdateOperationWrap.Register(L);
		GameResFactoryWrap.Register(L);
		L.BeginModule("Zenlarel");
		Zenlarel_ModuleWrap.Register(L);
		Zenlarel_ReceptorManagerWrap.Register(L);
		Zenlarel_SettingManagerWrap.Register(L);
		L.EndModule();
		L.EndModule();
	}
}
