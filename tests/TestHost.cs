using System;
using System.IO;
using UnityEngine;

// Lays out a fresh engine for a test: the game's Assets folder as dataPath, a new persistent-data folder.
static class TestHost
{
    public static string Assets
    {
        get
        {
            for (var d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
                if (Directory.Exists(Path.Combine(d.FullName, "src", "Assets"))) return Path.Combine(d.FullName, "src", "Assets");
            throw new DirectoryNotFoundException("src/Assets");
        }
    }

    public static string NewFolder()
    {
        string path = Path.Combine(Path.GetTempPath(), "gametest-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(path);
        return path;
    }

    // Resets the engine and boots GameMain as the player does, until the settings are loaded and the Lua bind
    // thread is done (a later Reset must not close the Lua state while that thread still registers into it).
    public static GameMain Boot(string dataPath = null)
    {
        Engine.Reset(dataPath ?? Assets, NewFolder());
        GameMain main = new GameObject("GameMain").AddComponent<GameMain>();
        new GameObject("AssetUpdateAsynManage").AddComponent<AssetUpdateAsynManage>();
        Engine.RunUntil(() => Zenlarel.SettingManager.Instance.JsonObject.Count > 0, 5);
        Engine.RunUntil(() => main.GetComponent<SimpleLuaClient>() != null && main.GetComponent<SimpleLuaClient>().IsBindFinished, 5);
        return main;
    }

    // Boots as the player does until Lua has started and the looper ticks its coroutines each frame; the game's Lua state.
    public static LuaInterface.LuaState BootLua()
    {
        GameMain main = Boot();
        Engine.RunUntil(() => main.GetComponent<LuaInterface.LuaLooper>() != null, 5);
        return LuaInterface.LuaClient.GetMainState();
    }
}
