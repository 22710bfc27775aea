/**
 * AssetBundleLoadManifestOperation
 * ************/

using UnityEngine;
using Newtonsoft.Json;

public class AssetBundleLoadManifestOperation : AssetBundleLoadAssetOperationFull
{
    public AssetBundleLoadManifestOperation(string bundleName, string assetName, System.Type type) : base(bundleName, assetName, type) {
    }

    public override bool Update () {
       // The base result is ignored: this override keeps returning true until the manifest request
       // finishes, then hands the loaded AssetBundleManifest to the manager.
       base.Update ();
       if (!string.IsNullOrEmpty(m_Error))
        {
            return false;
        }

        if (m_Request != null && m_Request.isDone)
        {
            Zenlarel.AssetBundleManager.Instance.AssetBundleManifestObject = GetAsset<AssetBundleManifest>();
            return false;
        }

        return true;
    }
}
