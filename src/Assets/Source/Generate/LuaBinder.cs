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
		LeanTweenUtilWrap.Register(L);
		LeanTweenTypeWrap.Register(L);
		MediaPlayerUtilWrap.Register(L);
		//TMP SpineManagerWrap.Register(L);
		LocalizeUtilWrap.Register(L);
		L.BeginModule("Zenlarel");
		Zenlarel_ModuleWrap.Register(L);
		Zenlarel_ReceptorManagerWrap.Register(L);
		Zenlarel_SettingManagerWrap.Register(L);
		L.EndModule();
		L.BeginModule("Vectrosity");
		//TMP Vectrosity_VectorLineWrap.Register(L);
		Vectrosity_EndCapWrap.Register(L);
		Vectrosity_JoinsWrap.Register(L);
		Vectrosity_LineTypeWrap.Register(L);
		L.EndModule();
		L.BeginModule("CameraTransitions");
		CameraTransitions_CameraTransitionWrap.Register(L);
		CameraTransitions_EaseModeWrap.Register(L);
		L.EndModule();
		L.BeginModule("HedgehogTeam");
		L.BeginModule("EasyTouch");
		//TMP HedgehogTeam_EasyTouch_QuickBaseWrap.Register(L);
		L.EndModule();
		L.EndModule();
		L.BeginModule("UnityEngine");
		UnityEngine_Physics2DWrap.Register(L);
		L.EndModule();
		L.BeginModule("System");
		L.BeginModule("Collections");
		L.BeginModule("Generic");
		System_Collections_Generic_List_UnityEngine_Vector2Wrap.Register(L);
		L.EndModule();
		L.EndModule();
		L.EndModule();
		L.EndModule();
	}
}
