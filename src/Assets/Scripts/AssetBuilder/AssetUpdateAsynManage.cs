/*
 * Runs one background update of the assets listed in the asycassets manifest when update mode is
 * on, then removes its own GameObject. A singleton kept across scene loads starts a coroutine that
 * waits a frame and yields on FileHelper's update operation. On success it records the downloaded
 * bundle names with the "assetbundle/" prefix removed, clears those names from the manager's
 * dictionary of async bundle errors, and posts the On_AsynDownload_Success notification. After
 * success or failure alike the object destroys itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Zenlarel;
using UnityEngine;


public class AssetUpdateAsynManage : MonoBehaviour
{
    static AssetUpdateAsynManage instance = null;

    private const string mess = "The local module version is not lower than the version of remote module";
    private const string assetBundlePrefix = "assetbundle/";
    private List<string> asynnames = new List<string>();

    public static AssetUpdateAsynManage ins
    {
        get
        {
            if (instance == null)
            {
                // Searches the scene for an instance until Start has stored one.
                instance = FindObjectOfType(typeof(AssetUpdateAsynManage)) as AssetUpdateAsynManage;
            }
            return instance;
        }
    }

    void Start()
    {
        instance = this;
        DontDestroyOnLoad(this);
    }

    public void StartCheck()
    {
        BeginAsyn();
    }

    private void BeginAsyn()
    {
        if (!GameSettings.UpdateMode) { return; }
        Debug.Log("开始异步");

        // When update mode is off nothing starts and the object stays alive.
        StartCoroutine(BeginDown());
    }

    IEnumerator BeginDown()
    {
        yield return new WaitForEndOfFrame();

        AssetUpdateOperation updateOp = FileHelper.Instance.UpdateAsset("manifest_version/asycassets.json", "manifest/asycassets.json", Settings.Instance.resourceUrl);
        yield return updateOp;
        if (!string.IsNullOrEmpty(updateOp.Error))
        {
            Debug.Log("[asyc]: " + updateOp.Error + " - " + updateOp.Message);
        }
        else if (updateOp.IsDone())
        {
            Debug.Log("[asyc]: finish update asset - " + updateOp.Message);
            AddDownloadAbs(updateOp.m_FileListRemote);
            RemoveError();

            DynamicDictionary data = new DynamicDictionary();
            HuaweiManager.Instance.Notify("On_AsynDownload_Success", data);
        }

        // Runs after both success and failure, ending this object together with its coroutine.
        Destroumy();
    }

    //下载的ab添加到下载列表中
    private void AddDownloadAbs(AssetVersionList abs)
    {
        if (abs == null) { return; }

        for (int i = 0; i < abs.items.Count;i++)
        {
            if (asynnames.Contains(abs.items[i].name)) { continue; }
            // Replace strips every occurrence of the prefix, e.g. "assetbundle/ui/main" becomes
            // "ui/main".
            string name = abs.items[i].name.Replace(assetBundlePrefix, string.Empty);

            asynnames.Add(name);
        }
    }

    //异步下载的时候需要移除其中的异常
    private void RemoveError()
    {
        // Entries are removed from the dictionary the manager returns; a null result skips the
        // pass.
        Dictionary<string, string> errors = AssetBundleManager.Instance.GetErrorAbsWithAsny();
        if (errors == null) { return; }

        for (int i = 0; i < asynnames.Count;i++)
        {
            if (errors.ContainsKey(asynnames[i]))
            {
                errors.Remove(asynnames[i]);
            }
        }
    }

    public void Destroumy()
    {
        // DestroyImmediate removes the object at once; instance then compares equal to null, so
        // ins searches the scene again.
        DestroyImmediate(this.gameObject);
    }
}
