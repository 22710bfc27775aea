using System.Collections;
using UnityEngine;
using Zenlarel;

// The scene's start object: creates the AppFacade, adds the game's modules and initialises them.
public class GameMain : MonoBehaviour
{
	public static GameMain Instance { get; private set; }

	public bool tvVersion;
	public bool isDangBei;
	public bool showBlueTooth;
	public bool unlockedLevel_Conf;
	public bool hideRealClass;
	public bool hideGalbevelGames;
	public bool AndroidPlatform;
	public bool HuaWeiSDK;
	public float RunTime;
	public string AppChannel;
	public string AutoBuying;
	public string NeedChangenum;

	void Awake()
	{
		Instance = this;
		DontDestroyOnLoad(gameObject);
		AppFacade facade = new AppFacade(gameObject);
		facade.AddModule<SettingManager>();
		facade.AddModule<ReceptorManager>();
		facade.AddModule<HuaweiManager>();
		facade.AddModule<ConsoleUtil>();
		facade.AddModule<BleManager>();
		facade.AddModule<NetworkManager>();
		facade.AddModule<FileHelper>();
		facade.AddModule<ResourceDownloader>();
		facade.AddModule<ResourceManager>();
	}

	void Start()
	{
		StartCoroutine(Boot());
	}

	IEnumerator Boot()
	{
		yield return StartCoroutine(SettingManager.Instance.Initialize());
		AppFacade.Instance.GetModule<ReceptorManager>().Initialize();
	}

	void Update()
	{
		RunTime += Time.deltaTime;
	}

	public void setBuying(string tip)
	{
		AutoBuying = tip;
	}

	public void Test()
	{
		Debug.Log("[GameMain] Test: channel " + AppChannel + ", run time " + RunTime);
	}
}
