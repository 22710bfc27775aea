/**
 * AssetBundleLoadOperation
 * ************/

using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public abstract class AssetBundleLoadOperation : AssetLoadOperation
{
    public abstract string Error { get; }
}

public abstract class AssetBundleLoadAssetOperation : AssetBundleLoadOperation
{
    public abstract float Progress { get; }

    public abstract T GetAsset<T>() where T : Object;
}

/// <summary>
/// 等待场景所在的资源包加载完成后加载场景
/// </summary>
public class AssetBundleLoadLevelOperation : AssetBundleLoadOperation
{
    protected string m_AssetBundleName;
    protected string m_LevelName;
    protected bool m_IsAdditive;
    protected string m_Error;
    protected AsyncOperation m_Request;

    public AssetBundleLoadLevelOperation(string assetbundleName, string levelName, bool isAdditive)
    {
        m_AssetBundleName = assetbundleName;
        m_LevelName = levelName;
        m_IsAdditive = isAdditive;
    }

    public override string Error {
        get { return m_Error; }
    }

    /// <summary>
    /// Returns true only while the bundle is not yet loaded and no error is known, meaning poll
    /// again. It returns false once the scene load has started or an error was recorded.
    /// </summary>
    public override bool Update()
    {
        if (m_Request != null)
            return false;

        // The out parameter fills m_Error, so a failure here both stops polling and makes IsDone
        // report true.
        Zenlarel.LoadedAssetBundle bundle = Zenlarel.AssetBundleManager.Instance.GetLoadedAssetBundle(m_AssetBundleName, out m_Error);
        if (!string.IsNullOrEmpty(m_Error))
            return false;

        if (bundle != null) {
            // The scene is requested once; later Update calls see m_Request set and return at
            // once.
            m_Request = SceneManager.LoadSceneAsync(m_LevelName, m_IsAdditive ? LoadSceneMode.Additive : LoadSceneMode.Single);
            return false;
        }
        return true;
    }

    /// <summary>
    /// Before the bundle loads m_Request is null, so this stays false unless an error arrived.
    /// </summary>
    public override bool IsDone()
    {
        if (!string.IsNullOrEmpty(m_Error))
            return true;
        return m_Request != null && m_Request.isDone;
    }
}
