/**
 * AssetLoadMultiLuaBundlesOperation
 * ************/

using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Loads a list of Lua bundles with at most maxIntercurrentCount reads at once, moving each request
/// node from pending to loading and then to finished or failed.
/// </summary>
public class AssetLoadMultiLuaBundlesOperation : AssetLoadOperation
{
    /// <summary>
    /// Nodes are moved between these four lists rather than copied, so each request sits in one
    /// list at a time.
    /// </summary>
    LinkedList<AssetLoadAssetBundleOperation> m_PendingList = new LinkedList<AssetLoadAssetBundleOperation>();
    LinkedList<AssetLoadAssetBundleOperation> m_LoadingList = new LinkedList<AssetLoadAssetBundleOperation>();
    LinkedList<AssetLoadAssetBundleOperation> m_FinishedList = new LinkedList<AssetLoadAssetBundleOperation>();
    LinkedList<AssetLoadAssetBundleOperation> m_FailedList = new LinkedList<AssetLoadAssetBundleOperation>();
    /// <summary>
    /// Keyed by bundle name; Dictionary.Add throws if two requests report the same name, and the
    /// same holds for LoadedAssetBundles.
    /// </summary>
    Dictionary<string, string> m_LoadingErrors = new Dictionary<string, string>();
    Dictionary<string, AssetBundle> m_LoadedAssetBundles = new Dictionary<string, AssetBundle>();
    protected string m_Error;
    /// <summary>
    /// Defaults to true; while on, each failed bundle is logged as an error.
    /// </summary>
    protected bool m_IsDebug = true;

    private int m_MaxIntercurrentCount;
    private List<string> m_AssetBundleNames;


    public AssetLoadMultiLuaBundlesOperation(List<string> assetBundleNames, int maxIntercurrentCount = 10)
    {
        m_MaxIntercurrentCount = maxIntercurrentCount;
        m_AssetBundleNames = assetBundleNames;
    }

    public string Error {
        get { return m_Error; }
    }

    public bool Debug {
        set { m_IsDebug = value; }
    }

    public Dictionary<string, AssetBundle> LoadedAssetBundles {
        get { return m_LoadedAssetBundles; }
    }
    
    public void Start()
    {
        foreach(var it in m_AssetBundleNames)
        {
            // Encryption follows GameSettings.LuaEncryptMode for every bundle; requests are only
            // queued here and are started later by Update.
            var request = new AssetLoadAssetBundleOperation(it, null, GameSettings.LuaEncryptMode);
            //add search file path
            request.AddSearchPath(GameSettings.MainResourcePath);
            request.AddSearchPath(GameSettings.ModuleResourcePath);
            if (it.StartsWith("lua/lua_game_course_"))
            {
                // Course bundles also search GameSettings.ResourcePath, checked after the main and
                // module paths.
                request.AddSearchPath(GameSettings.ResourcePath);
            }

            m_PendingList.AddLast(request);
        }
    }

    public override bool Update()
    {
        // This count is overwritten after the loop; the loop itself is only for polling.
        int runningCount = 0;
        LinkedListNode<AssetLoadAssetBundleOperation> itr = m_LoadingList.First;
        while (itr != null)
        {
            ++runningCount;
            // Next is saved first because this node may be moved to another list during this step.
            LinkedListNode<AssetLoadAssetBundleOperation> next = itr.Next;
            AssetLoadAssetBundleOperation request = itr.Value;
            if (request != null)
            {
                request.Update();
                if (!string.IsNullOrEmpty(request.Error))
                {
                    itr.List.Remove(itr);
                    // A single failure makes the whole operation end on this tick with m_Error
                    // set.
                    m_FailedList.AddLast(itr);
                    if (m_IsDebug)
                    {
                        UnityEngine.Debug.LogError("[AssetLoadMultiLuaBundlesOperation] Update: " + request.AssetBundleName + " - " + request.Error);
                    }
                    m_LoadingErrors.Add(request.AssetBundleName, request.Error);
                }
                else if (request.IsDone())
                {
                    itr.List.Remove(itr);
                    m_FinishedList.AddLast(itr);

                    m_LoadedAssetBundles.Add(request.AssetBundleName, request.AssetBundle);
                }
            }
            itr = next;
        }

        // Recounted after finished and failed nodes have left; e.g. a limit of 10 with 7 still
        // loading lets 3 pending requests start.
        runningCount = m_LoadingList.Count;
        itr = m_PendingList.First;
        while(runningCount < m_MaxIntercurrentCount && itr != null)
        {
            ++runningCount;
            LinkedListNode<AssetLoadAssetBundleOperation> next = itr.Next;
            AssetLoadAssetBundleOperation request = itr.Value;
            if (request != null)
            {
                // Started here and first polled on the next Update, since the loading pass above
                // has already run for this tick.
                request.Start();
                itr.List.Remove(itr);
                m_LoadingList.AddLast(itr);
            }
            itr = next;
        }

        if (m_FailedList.Count > 0)
        {
            // Bundles that already loaded stay in LoadedAssetBundles even when the operation
            // fails.
            m_Error = "Failed loading";
            return false;
        }
        if (m_LoadingList.Count == 0 && m_PendingList.Count == 0)
        {
            return false;
        }

        return true;
    }

    public override bool IsDone()
    {
        if (m_FailedList.Count > 0)
        {
            return true;
        }

        // Finished only when nothing is pending or loading; with an empty name list this is true
        // at once.
        return m_LoadingList.Count == 0 && m_PendingList.Count == 0;
    }

    public void Dispose()
    {
        // Disposes each request's WWW in all four lists; the bundles in LoadedAssetBundles are not
        // unloaded.
        foreach (var op in m_PendingList)
        {
            op.Dispose();
        }
        foreach (var op in m_LoadingList)
        {
            op.Dispose();
        }
        foreach (var op in m_FailedList)
        {
            op.Dispose();
        }
        foreach (var op in m_FinishedList)
        {
            op.Dispose();
        }
    }
}
