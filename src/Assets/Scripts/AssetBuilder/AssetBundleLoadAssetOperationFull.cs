/**
 * AssetBundleLoadAssetOperationFull
 * ************/

using UnityEngine;
using Newtonsoft.Json;

public class AssetBundleLoadAssetOperationFull : AssetBundleLoadAssetOperation {
	protected string m_AssetBundleName;
	protected string m_AssetName;
	protected string m_Error;
	protected System.Type m_Type;
    protected AssetBundleRequest m_Request;

	public AssetBundleLoadAssetOperationFull (string bundleName, string assetName, System.Type type) {
        m_AssetBundleName = bundleName;
        m_AssetName = assetName;
        m_Type = type;
    }

    public override string Error {
        get { return m_Error; }
    }

    public override float Progress
    {
        // Before the asset load has started this reports 0, so the wait for the bundle adds
        // nothing to progress.
        get { return  m_Request != null ? m_Request.progress : 0 ; }
    }

    public override bool Update () {
        // Once the async asset load is running, Update returns false and completion is read from
        // IsDone instead.
        if (m_Request != null) {
            return false;
        }
            
        // The out parameter overwrites m_Error on every call, so an error from the manager ends
        // the operation on this same tick.
        Zenlarel.LoadedAssetBundle bundle = Zenlarel.AssetBundleManager.Instance.GetLoadedAssetBundle(m_AssetBundleName, out m_Error);

        //mainfest file need this
		if (!string.IsNullOrEmpty(m_Error)) {
			return false;
		}

        //always check bundle data
        if (bundle != null) {
            m_Request = bundle.m_AssetBundle.LoadAssetAsync (m_AssetName, m_Type);
            return false;
        }

        // True means neither an error nor the bundle is available yet, so the caller keeps
        // ticking.
        return true;
    }

    public override T GetAsset<T>()
    {
        // Returns null until the request has finished, and also when the loaded asset is not of
        // type T.
        if (m_Request != null && m_Request.isDone)
        {
            return m_Request.asset as T;
        }
        return null;
    }

    public override bool IsDone()
    {
        if (!string.IsNullOrEmpty(m_Error))
        {
            return true;
        }
        return m_Request != null && m_Request.isDone;
    }
}
