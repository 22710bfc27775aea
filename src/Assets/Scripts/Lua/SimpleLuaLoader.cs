/*
 * Supplies Lua source bytes to ToLua from one of two places, chosen by
 * Settings.Instance.luaBundleMode. In one mode it reads loose files through the base loader, with
 * a Resources fallback. In the other it reads TextAssets inside asset bundles held in zipMap.
 * Either path returns null when nothing is found.
 */
using UnityEngine;
using LuaInterface;

public class SimpleLuaLoader : LuaFileUtils 
{
    public SimpleLuaLoader()
	{
		// Registers this object as the static loader instance; SimpleLuaClient depends on this
		// because it discards the object it constructs.
		instance = this;
        beZip = Settings.Instance.luaBundleMode;
	}

    public override byte[] ReadFile(string fileName)
    {
        if (!beZip)
        {
            byte[] result = base.ReadFile(fileName);

            if (result == null)
            {
                result = ReadResourceFile(fileName);
            }

            return result;
        }
        else
        {
            return ReadZipFile(fileName);
        }
    }

    private byte[] ReadResourceFile(string fileName)
    {
        byte[] result = null;

        // Searches under a Lua folder in Resources, e.g. "ui/Login" becomes "Lua/ui/Login.lua".
        string text_name = "Lua/" + fileName;

        if (!text_name.EndsWith(".lua"))
        {
            text_name += ".lua";
        }

        var textAsset = Resources.Load(text_name, typeof(TextAsset)) as TextAsset;

        if (textAsset != null)
        {
            result = textAsset.bytes;

            //取消占用内存
            Resources.UnloadAsset(textAsset);
        }

        return result;
    }

    private byte[] ReadZipFile(string fileName)
    {
        AssetBundle zip = null;
        byte[] result = null;
        string zipName = "Lua";

        // The directory part selects the bundle, e.g. "ui/main/Login" reads Login.lua.bytes from
        // the bundle keyed "lua_ui_main"; a name with no slash, or with only a leading one, uses
        // the "Lua" bundle.
        int pos = fileName.LastIndexOf('/');

        if (pos > 0)
        {
            zipName = fileName.Substring(0, pos);
            zipName = zipName.Replace('/', '_');
            zipName = string.Format("Lua_{0}", zipName);
            fileName = fileName.Substring(pos + 1);
        }

        if (!fileName.EndsWith(".lua"))
        {
            fileName += ".lua";
        }

        if (!fileName.EndsWith(".bytes"))
        {
            fileName += ".bytes";
        }

        zipMap.TryGetValue(zipName.ToLower(), out zip);

        if (zip != null)
        {
            var textAsset = zip.LoadAsset<TextAsset>(fileName);

            if (textAsset != null)
            {
                result = textAsset.bytes;
                //取消占用内存
                Resources.UnloadAsset(textAsset);
            }
        }

        return result;
    }
}
