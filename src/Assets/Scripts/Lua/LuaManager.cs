/*
 * Loads Lua script asset bundles and registers each loaded bundle with LuaFileUtils so Lua can
 * find its files. Public entry points start coroutines that build a load operation, add it to
 * m_InProgressOperations, wait for it, then pass the loaded bundles to AddSearchBundles before
 * calling back with an error string or null. Update advances every queued operation each frame and
 * drops the ones whose Update returns false, so loads only progress while this component updates.
 * m_LoadedAssetBundleNames is the shared record each loader checks to skip bundles already loaded.
 * Update also runs a timed asset unload and a key-triggered Lua reload.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

/// <summary>
/// Lua
/// </summary>
public class LuaManager : Zenlarel.Module
{
    /// <summary>
    /// Starts true and is not changed anywhere in this class; only the WaitingForInitialize getter
    /// reads it.
    /// </summary>
    private bool waitingForInitialize = true;
    /// <summary>
    /// Operations started by the Load helpers; Update polls each one per frame and removes it once
    /// its Update returns false.
    /// </summary>
    private List<AssetLoadOperation> m_InProgressOperations = new List<AssetLoadOperation>();
    /// <summary>
    /// Names of loaded or in-flight Lua bundles, checked by the loaders to skip repeats.
    /// AddSearchBundle stores each name lowercased both with and without the "lua/" prefix, while
    /// DoLoadLuaBundlesUsingVersionFile adds manifest names as given before their load starts.
    /// </summary>
    private HashSet<string> m_LoadedAssetBundleNames = new HashSet<string>();

    /// <summary>
    /// Looked up through AppFacade on every access rather than cached in a field.
    /// </summary>
    public static LuaManager Instance
    {
        get
        {
            return AppFacade.Instance.GetModule<LuaManager>();
        }
    }

    public bool WaitingForInitialize
    {
        get
        {
            return waitingForInitialize;
        }
    }

    /// <summary>
    /// Set from the running load operation's progress during Initialize and forced to 1 once
    /// loading and binding finish; Initialize leaves it untouched when it skips loading.
    /// </summary>
    private float m_InitializeProgress;
    public float InitializeProgress { get { return m_InitializeProgress; } }


    private SimpleLuaClient luaClient;
    /// <summary>
    /// Set once LoadScene or the SrartDownload chain finishes without error; Awake resets it to
    /// false.
    /// </summary>
    private bool m_IsLuaBundlesInitLoaded;

    /// <summary>
    /// Seconds accumulated since the last periodic unload check in Update.
    /// </summary>
    private float m_assetsCollectTimer;
    /// <summary>
    /// realtimeSinceStartup when the first module file of a SrartDownload chain begins, used for
    /// the total-time log.
    /// </summary>
    private float m_ModuleLoadStart;
    /// <summary>
    /// The initializer value is replaced in Awake by the assetsCollectEveryMinutes setting.
    /// </summary>
    private float m_assetsCollectEveryMinutes = 2;//释放资源间隔(分钟)

    // Use this for initialization
    void Awake()
    {
        // The client is added to this same GameObject; StartMain, InItLua and the bind wait in
        // Initialize all go through it.
        luaClient = gameObject.AddComponent<SimpleLuaClient>();

        m_IsLuaBundlesInitLoaded = false;

        // 5 is passed as the fallback; Update multiplies this by 60, so 5 gives an unload check
        // every 300 seconds.
        m_assetsCollectEveryMinutes = Settings.Instance.Get<float>("assetsCollectEveryMinutes", 5);
        m_assetsCollectTimer = 0;
    }

    /// <summary>
    /// Coroutine that loads Lua bundles from the manifests in LoadLuaParams, but only when
    /// LuaFileUtils reads from zipped bundles or the app runs in the Windows or macOS editor;
    /// otherwise it ends at once.
    /// </summary>
    public IEnumerator Initialize()
    {
        if (LuaFileUtils.Instance.beZip || Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor)
        {
            float tStart = Time.realtimeSinceStartup;

            Zenlarel.AssetLoadAssetBundlesWithMultiManifestsOperation request = LoadLuaBundlesWithMultiManifests(Zenlarel.SettingManager.Instance.LoadLuaParams);
            // Polls the operation each frame instead of yielding it, so InitializeProgress can
            // mirror request.Progress while loading.
            while (!request.IsDone())
            {
                m_InitializeProgress = request.Progress;
                yield return null;
            }

            // On error the bundles are not registered, but the method still goes on to wait for
            // binding and report progress 1.
            if (!string.IsNullOrEmpty(request.Error))
            {
                Debug.LogError("[LuaManager] Initialize : " + request.Error);
                LoadAssetError();
            }
            else if (request.IsDone())
            {
                AddSearchBundles(request.LoadedAssetBundles);
                LuaInterface.Debugger.Log("[LuaManager] Load lua assetbundle cost time: {0}", Time.realtimeSinceStartup - tStart);
            }
            // Waits for the Lua client's binding after the load, whether or not the load failed.
            while (!luaClient.IsBindFinished)
            {
                yield return null;
            }
            m_InitializeProgress = 1.0f;
        }
    }

    /// <summary>
    /// Shows a dialog and calls FileHelper.DelDir; Initialize calls this when its bundle load
    /// reports an error.
    /// </summary>
    private void LoadAssetError()
    {
        IOSToUnity.GetDialog("网络波动导致文件加载失败,退出应用重新进入");
        FileHelper.Instance.DelDir();
    }

    /// <summary>
    /// 加载Lua
    /// </summary>
    private void LoadScene(string startSceneName)
    {
        float tStart = Time.realtimeSinceStartup;//开始加载Lua时间

        // For non-Start scenes TypeScene picks ModuleDirName: 1 sets "modules", 2 sets "course",
        // and 0 or any other value leaves it as it was.
        int TypeScene = Settings.Instance.GetInitParam<int>("TypeScene", 0);
        string asid = string.Empty;
        // Scenes whose names start with "Start" skip all module settings and go straight to
        // loading the home manifest.
        if (startSceneName.StartsWith("Start"))
        {

        }
        else
        {
            switch (TypeScene)
            {
                case 0:

                    break;
                case 1:
                    Settings.Instance.ModuleDirName = "modules";

                    break;
                case 2:
                    Settings.Instance.ModuleDirName = "course";

                    break;
                default:
                    break;
            }
            // A non-empty SelectPageSceneM or the "Adventure" scene overrides the TypeScene
            // choice; TypeScene 2 with scene "Adventure" ends as "scene".
            if (Settings.Instance.SelectPageSceneM.Length > 0 || startSceneName.Equals("Adventure"))//自己创的世界
            {
                Settings.Instance.ModuleDirName = "scene";
            }
            Settings.Instance.IsModuleScene = true;//是场景
            asid = Settings.Instance.NowStartModuleName;
        }

        // The same home manifest is loaded for every scene name; the flag is set only when that
        // load succeeds, and on failure a dialog is shown and FileHelper.DelDir runs.
        string path = "manifest/scene_home.json";
        StartCoroutine(DoLoadLuaBundlesUsingVersionFile(path, (string error) =>
        {
            if (!string.IsNullOrEmpty(error))
            {
                Debug.LogError("[LuaManager] Initialize : " + error);
                IOSToUnity.GetDialog("加载异常重新加载！");
                FileHelper.Instance.DelDir();
                return;
            }

            LuaInterface.Debugger.Log("Load lua assetbundle cost time: {0}", (Time.realtimeSinceStartup - tStart));
            m_IsLuaBundlesInitLoaded = true;
        }));

    }

    /// <summary>
    /// Loads ModuleFiles[downloadnum] and, through OnModuleFileLoaded, each following file one at a
    /// time. The first call must pass 0 with a non-empty list, since the index is read before any
    /// bounds check.
    /// </summary>
    private void SrartDownload(List<string> ModuleFiles, int downloadnum)//下载Module
    {
        Debug.LogError("加载数量：" + downloadnum + " 名字" + ModuleFiles[downloadnum]);
        if (downloadnum == 0)
            m_ModuleLoadStart = Time.realtimeSinceStartup;
        // An error ends the chain without setting m_IsLuaBundlesInitLoaded, so later files are not
        // loaded.
        StartCoroutine(DoLoadLuaBundlesUsingVersionFile(ModuleFiles[downloadnum], (string error) =>
        {
            downloadnum++;
            if (!string.IsNullOrEmpty(error))
            {
                Debug.LogError("[LuaManager] Initialize : " + error);
                return;
            }
            OnModuleFileLoaded(ModuleFiles, downloadnum);
        }));
    }

    /// <summary>
    /// downloadnum is already the index of the next file here; with three files, success on index 2
    /// passes 3, 3 is not less than Count 3, so the total time is logged and the flag set.
    /// </summary>
    private void OnModuleFileLoaded(List<string> ModuleFiles, int downloadnum)
    {
        if (ModuleFiles.Count > downloadnum)
        {
            SrartDownload(ModuleFiles, downloadnum);
        }
        else
        {
            LuaInterface.Debugger.Log("Load lua assetbundle cost time: {0}", (Time.realtimeSinceStartup - m_ModuleLoadStart));
            m_IsLuaBundlesInitLoaded = true;
        }
    }

    public void StartMain(System.Action callback)
    {
        luaClient.OnLuaFilesLoaded(callback);
    }

    public IEnumerator InItLua()
    {
        return luaClient._OnLoadFinished();
    }

    /// <summary>
    /// Returns the main Lua state's Collect result, or 0 when no main state exists yet.
    /// </summary>
    public int Collect()
    {
        LuaState L = LuaClient.GetMainState();
        if (L != null)
        {
            return L.Collect();
        }
        return 0;
    }

    /// <summary>
    /// Logs every recorded bundle name, each prefixed with a comma; a record of "a" and "b" logs
    /// ",a,b".
    /// </summary>
    public void HandleMissingToLuaException()
    {
        string strLoadedLuaBundles = string.Empty;
        foreach (string abName in m_LoadedAssetBundleNames)
        {
            strLoadedLuaBundles += "," + abName;
        }

        Debug.LogError("[LuaManager] HandleMissingToLuaException: loaded lua bundles - " + strLoadedLuaBundles);
    }


    /// <summary>
    /// 加载单独的Lua AssetBundle文件
    /// </summary>
    /// <param name="abName"></param>
    /// <param name="luaFunc"></param>
    public void LoadLuaBundle(string abName, LuaFunction luaFunc)
    {
        // An already recorded bundle calls back at once, synchronously, with no arguments.
        if (m_LoadedAssetBundleNames.Contains(abName))
        {
            luaFunc.Call();
            return;
        }

        // The callback ignores the bundle it receives, so luaFunc is called with no arguments even
        // when DoLoadLuaBundle failed and passed null.
        StartCoroutine(DoLoadLuaBundle(abName, (AssetBundle ab) =>
        {
            luaFunc.Call();
        }));
    }

    /// <summary>
    /// Loads only the names not yet recorded; if all are recorded luaFunc runs at once with no
    /// arguments, otherwise it gets the error string or null after the load.
    /// </summary>
    public void LoadLuaBundles(string[] abNames, LuaFunction luaFunc)
    {
        List<string> loadBundleNames = new List<string>();

        for (int i = 0; i < abNames.Length; i++)
        {
            string abName = abNames[i];

            if (m_LoadedAssetBundleNames.Contains(abName))
            {
                continue;
            }

            loadBundleNames.Add(abName);
        }

        if (loadBundleNames.Count > 0)
        {
            StartCoroutine(DoLoadLuaBundles(loadBundleNames, (string error) =>
            {
                luaFunc.Call(error);
            }));
        }
        else
        {
            luaFunc.Call();
        }
    }

    /* Lua文件都在一个文件夹里面 */
    public void LoadLuaBundlesUsingVersionFile(string assetVersionFile, LuaFunction luaFunc)
    {
        StartCoroutine(DoLoadLuaBundlesUsingVersionFile(assetVersionFile, (string error) =>
        {
            luaFunc.Call(error);
        }));
    }

    /// <summary>
    /// Appends each version-list item name that is neither already in abNames nor recorded as
    /// loaded, so the list gains no repeats.
    /// </summary>
    private void LoadLuaModule(ref List<string> abNames, AssetVersionList lsLuaVersion)
    {
        for (int i = 0; i < lsLuaVersion.items.Count; i++)
        {
            if (!abNames.Contains(lsLuaVersion.items[i].name))
            {
                if (m_LoadedAssetBundleNames.Contains(lsLuaVersion.items[i].name))
                    continue;
                abNames.Add(lsLuaVersion.items[i].name);
            }
        }
    }

    /// <summary>
    /// Reads a version file, parses it as an AssetVersionList with JsonUtility and loads the items
    /// whose group_ is "lua".
    /// </summary>
    private IEnumerator DoLoadLuaBundlesUsingVersionFile(string assetVersionFile, Action<string> onFinish)
    {
        AssetLoadFileOperation operation = FileHelper.Instance.LoadFile(assetVersionFile);
        yield return operation;

        // A read error or a JSON parse exception reaches onFinish as its message, and nothing is
        // loaded.
        if (!string.IsNullOrEmpty(operation.Error))
        {
            onFinish(operation.Error);
            yield break;
        }

        AssetVersionList lsVersion;
        try
        {
            lsVersion = JsonUtility.FromJson<AssetVersionList>(operation.WWW.text);
        }
        catch (Exception e)
        {
            onFinish(e.Message);
            yield break;
        }

        List<string> abNames = new List<string>();

        // A null parse result only logs and falls through with an empty name list.
        if (lsVersion != null)
        {
            for (int i = 0; i < lsVersion.items.Count; i++)
            {
                AssetVersionItem item = lsVersion.items[i];

                if (item.group_ == "lua")
                {
                    if (m_LoadedAssetBundleNames.Contains(item.name))
                    {
                        continue;
                    }

                    // Names are recorded before their bundles load, so an overlapping call made
                    // meanwhile skips them rather than loading them twice.
                    m_LoadedAssetBundleNames.Add(item.name);
                    abNames.Add(item.name);
                }
            }
        }
        else
        {
            Debug.Log("Null:");
        }

        StartCoroutine(DoLoadLuaBundles(abNames, (string error) =>
        {
            // On failure this batch's names are removed from the record again so a later call can
            // retry them.
            if (!string.IsNullOrEmpty(error))
                m_LoadedAssetBundleNames.ExceptWith(abNames);
            onFinish(error);
        }));
    }

    /* Lua文件在多个文件夹里面 */
    public void LoadLuaBundlesWithMultiManifests(string[] manifestNames, LuaFunction luaFunc)
    {
        StartCoroutine(DoLoadLuaBundlesWithMultiManifests(manifestNames, (string error) =>
        {
            luaFunc.Call(error);
        }));
    }

    /// <summary>
    /// Waits for the multi-manifest operation, then either reports its error or registers its
    /// bundles and reports null.
    /// </summary>
    private IEnumerator DoLoadLuaBundlesWithMultiManifests(string[] manifestNames, Action<string> onFinish)
    {
        Zenlarel.AssetLoadAssetBundlesWithMultiManifestsOperation request = LoadLuaBundlesWithMultiManifests(manifestNames);
        yield return request;
        if (!string.IsNullOrEmpty(request.Error))
        {
            onFinish(request.Error);
            yield break;
        }
        if (request.IsDone())
        {
            AddSearchBundles(request.LoadedAssetBundles);
            onFinish(null);
        }
    }

    private Zenlarel.AssetLoadAssetBundlesWithMultiManifestsOperation LoadLuaBundlesWithMultiManifests(string[] manifestNames)
    {
        Zenlarel.AssetLoadAssetBundlesWithMultiManifestsOperation operation = new Zenlarel.AssetLoadAssetBundlesWithMultiManifestsOperation(manifestNames, "lua");

        // The operation asks this filter per bundle name and loads only names not already
        // recorded.
        operation.WillLoad = (abName) =>
        {
            if (!m_LoadedAssetBundleNames.Contains(abName))
                return true;

            return false;
        };
        operation.Start();

        // Queued so Update advances it each frame; the other Load helpers here queue their
        // operations the same way.
        m_InProgressOperations.Add(operation);

        return operation;
    }

    public void LoadLuaBundlesWithAssetVersions(string assetVersionFile, LuaFunction luaFunc)
    {
        StartCoroutine(DoLoadLuaBundlesWithManifest(assetVersionFile, (string error) =>
        {
            luaFunc.Call(error);
        }));
    }

    private IEnumerator DoLoadLuaBundlesWithManifest(string assetVersionFile, Action<string> onFinish)
    {
        Zenlarel.AssetLoadAssetBundlesWithManifestOperation request = LoadLuaBundlesWithManifest(assetVersionFile);
        yield return request;
        if (!string.IsNullOrEmpty(request.Error))
        {
            // This path appends "=+" to the operation's error text before passing it on.
            onFinish(request.Error + "=+");
            yield break;
        }
        if (request.IsDone())
        {
            AddSearchBundles(request.LoadedAssetBundles);
            onFinish(null);
        }
    }

    private Zenlarel.AssetLoadAssetBundlesWithManifestOperation LoadLuaBundlesWithManifest(string assetVersionFileName)
    {
        Zenlarel.AssetLoadAssetBundlesWithManifestOperation operation = new Zenlarel.AssetLoadAssetBundlesWithManifestOperation(assetVersionFileName, "lua");

        operation.willLoad = (abName) =>
        {
            if (!m_LoadedAssetBundleNames.Contains(abName))
                return true;

            return false;
        };
        operation.Start();

        m_InProgressOperations.Add(operation);

        return operation;
    }

    private IEnumerator DoLoadLuaBundles(List<string> assetBundleNames, Action<string> onFinish)
    {
        AssetLoadMultiLuaBundlesOperation request = LoadMultiLuaBundles(assetBundleNames);
        yield return request;
        if (!string.IsNullOrEmpty(request.Error))
        {
            onFinish(request.Error);
            yield break;
        }
        if (request.IsDone())
        {
            AddSearchBundles(request.LoadedAssetBundles);
            onFinish(null);
        }
    }

    /// <summary>
    /// On error logs the name and error and calls back with null; on success registers the bundle
    /// under the operation's AssetBundleName.
    /// </summary>
    private IEnumerator DoLoadLuaBundle(string assetBundleName, Action<AssetBundle> onFinish)
    {
        AssetLoadAssetBundleOperation request = LoadLuaBundle(assetBundleName);
        yield return request;
        if (!string.IsNullOrEmpty(request.Error))
        {
            Debug.Log("[LuaManager] DoLoadLuaBundle: " + request.Error + " when load assetbundle " + assetBundleName);
            onFinish(null);
            yield break;
        }
        if (request.IsDone())
        {
            AddSearchBundle(request.AssetBundleName, request.AssetBundle);
            onFinish(request.AssetBundle);
        }
    }

    /// <summary>
    /// Reads a text file through FileHelper and calls back with its text, or with null on error.
    /// </summary>
    private IEnumerator DoReadTextAsync(string manifestName, Action<string> onFinish)
    {
        AssetLoadFileOperation request = FileHelper.Instance.LoadFile(manifestName);
        yield return request;
        if (!string.IsNullOrEmpty(request.Error))
        {
            onFinish(null);
            yield break;
        }
        if (request.IsDone())
        {
            onFinish(request.WWW.text);
        }
    }

    private AssetLoadMultiLuaBundlesOperation LoadMultiLuaBundles(List<string> assetBundleNames)
    {
        AssetLoadMultiLuaBundlesOperation operation = new AssetLoadMultiLuaBundlesOperation(assetBundleNames, 10);
        operation.Start();

        m_InProgressOperations.Add(operation);

        return operation;
    }

    public void RunBlueTooth()
    {
    }

    /// <summary>
    /// These analytics methods forward their arguments unchanged to the matching analytics SDK
    /// calls.
    /// </summary>
    public void UMengTj(string name)
    {
        Umeng.Analytics.Event(name);
    }

    public void UMengTjLabel(string name, string value)
    {
        Umeng.Analytics.Event(name, value);
    }

    public void UMengTjEvent(string name, string e_name)
    {
        Umeng.Analytics.Event(name, e_name);
    }
    public void UMengStartLevel(string name)
    {
        Umeng.GA.StartLevel(name);
    }
    public void UMengFinishLevel(string name)
    {
        Umeng.GA.FinishLevel(name);
    }

    /// <summary>
    /// Builds the bundle path under "lua/": "foo.unity3d" becomes "lua/foo.unity3d", while
    /// "lua/foo.unity3d" is kept as is.
    /// </summary>
    private AssetLoadAssetBundleOperation LoadLuaBundle(string assetBundleName)
    {
        string searchFile = string.Empty;
        if (assetBundleName.StartsWith("lua/"))
        {
            searchFile = assetBundleName;
        }
        else
        {
            searchFile = "lua/" + assetBundleName;
        }
        AssetLoadAssetBundleOperation operation = new AssetLoadAssetBundleOperation(searchFile, null, GameSettings.LuaEncryptMode);

        // Search paths are added in this order; names starting with "lua_game_course_" also get
        // ResourcePath. The test uses the name as passed, so a name given with the "lua/" prefix
        // does not get it.
        operation.AddSearchPath(GameSettings.MainResourcePath);
        operation.AddSearchPath(GameSettings.ModuleResourcePath);
        if (assetBundleName.StartsWith("lua_game_course_"))
        {
            operation.AddSearchPath(GameSettings.ResourcePath);
        }
        operation.Start();

        m_InProgressOperations.Add(operation);

        return operation;
    }

    /// <summary>
    /// A null dictionary is ignored; otherwise each entry goes through AddSearchBundle.
    /// </summary>
    private void AddSearchBundles(Dictionary<string, AssetBundle> loadedAssetBundles)
    {
        if (loadedAssetBundles != null)
        {
            foreach (KeyValuePair<string, AssetBundle> each in loadedAssetBundles)
            {
                AddSearchBundle(each.Key, each.Value);
            }
        }
    }

    /// <summary>
    /// Records the name lowercased with and without "lua/", and hands .unity3d bundles to
    /// LuaFileUtils under the bare name: "lua/ui.unity3d" records "lua/ui.unity3d" and "ui.unity3d"
    /// and registers "ui".
    /// </summary>
    private void AddSearchBundle(string abName, AssetBundle ab)
    {
        m_LoadedAssetBundleNames.Add(abName.ToLower());
        m_LoadedAssetBundleNames.Add(abName.ToLower().Replace("lua/", string.Empty));
        if (abName.EndsWith(".unity3d"))
        {
            abName = abName.Replace("lua/", string.Empty);
            abName = abName.Replace(".unity3d", string.Empty);
            LuaFileUtils.Instance.AddSearchBundle(abName.ToLower(), ab);           
        }
    }

    void Update()
    {
        // deltaTime is scaled game time, and the timer resets every interval even when startCllo
        // is false, so an unload only happens at an interval boundary reached while the flag is
        // set.
        m_assetsCollectTimer += Time.deltaTime;
        if (m_assetsCollectTimer >= m_assetsCollectEveryMinutes * 60)
        {
            m_assetsCollectTimer = 0;
            if (startCllo)
            {
                ResourceManager.Instance.UnloadUnusedAssetsAsync();
            }
        }
        // && binds tighter than ||, so this fires when Enter is released with Ctrl held on non-TV
        // builds, or on every frame Shift and Alt are both held on TV builds.
        if ((Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.RightControl)) && (Input.GetKeyUp(KeyCode.Return)) && !GameMain.Instance.tvVersion || (Input.GetKey(KeyCode.LeftShift) && Input.GetKey(KeyCode.LeftAlt) && GameMain.Instance.tvVersion))
        {
			LuaState lua = LuaClient.GetMainState();
            string lpath = PathUtil.GetLuaPath();
            List<string> files = new List<string>();
            List<string> dirs = new List<string>();
            // Collects every file under the Lua path recursively into files.
            PathUtil.TraverseR(lpath, ref files, ref dirs);
            for (int i = 0; i < files.Count; i++)
            {
                if (files[i].EndsWith(".DS_Store"))
                    continue;
                // Turns each path into a dotted module name: lpath + "ui/main.lua" becomes
                // "ui.main"; files with no extension keep their full path.
                string extension = Path.GetExtension(files[i]);
                if (extension != string.Empty)
                {
                    files[i] = files[i].Replace(extension, string.Empty);
                    files[i] = files[i].Replace(lpath, string.Empty);
                    files[i] = files[i].Replace("/", ".");
                }
             
            }
            DynamicDictionary dd = new DynamicDictionary();
            dd.set("files",files.ToArray());
            // Calls the Lua global Reload with a dictionary holding the names under "files", then
            // disposes the function reference.
            LuaFunction func = lua.GetFunction("Reload");
            func.Call(dd);
            func.Dispose();
        }

        // The index only moves on when an operation is kept, because RemoveAt shifts the next one
        // into the current slot.
        int k = 0;
        while (k < m_InProgressOperations.Count)
        {
            if (!m_InProgressOperations[k].Update())
            {
                m_InProgressOperations.RemoveAt(k);
            }
            else
            {
                k++;
            }
        }
    }

    /// <summary>
    /// Static and false by default; while false, Update's periodic check resets its timer without
    /// unloading anything.
    /// </summary>
    public static bool startCllo = false;
}
