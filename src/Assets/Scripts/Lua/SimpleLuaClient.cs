/*
 * Starts the ToLua runtime over several frames. _Init builds the loader and a SimpleLuaState, then
 * calls the state's Init once per frame until its counter reaches 4. After that it opens libraries
 * and binds C# types, by default on a background thread. Script start waits for OnLuaFilesLoaded,
 * which runs _OnLoadFinished to start the state, looper and main script and then invoke the stored
 * callback.
 */
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;
using Debugger = LuaInterface.Debugger;

public class SimpleLuaClient : LuaClient
{
    System.Threading.Thread m_BindThread;
    bool m_IsBindFinished = false;

    /// <summary>
    /// Set only after both binding and coroutine registration finish, so callers can poll it while
    /// the bind thread runs.
    /// </summary>
    public bool IsBindFinished
    {
        get
        {
            return m_IsBindFinished;
        }
    }

    bool m_AsyncBind = true;
    System.Action EndCallback;

    protected override LuaFileUtils InitLoader()
    {
        return new SimpleLuaLoader();
    }

    protected override void LoadLuaFiles()
    {

    }

    protected override void Init()
    {
        StartCoroutine(_Init());
    }

    IEnumerator _Init()
    {
        // The return value is discarded because the loader's constructor registers itself as the
        // static instance.
        InitLoader();
        yield return null;
        luaState = new SimpleLuaState();

        SimpleLuaState luaState_ = luaState as SimpleLuaState;

        while (luaState_.m_Counter_Init < 4)
        {
            luaState_.Init();
            yield return null;
        }

        OpenLibs();
        // Empties the Lua stack left by library setup before binding starts.
        luaState.LuaSetTop(0);
        Bind();
        LoadLuaFiles();
    }

    protected override void Bind()
    {
        if (m_AsyncBind)
        {
            m_IsBindFinished = false;
            m_BindThread = new System.Threading.Thread(BindThread);
            m_BindThread.Start();
        }
        else
        {
            m_IsBindFinished = false;
            base.Bind();
            m_IsBindFinished = true;
        }
    }

    protected override void OnLoadFinished()
    {
        StartCoroutine(_OnLoadFinished());
    }

    public IEnumerator _OnLoadFinished()
    {
        yield return null;
        luaState.Start();
        yield return null;
        StartLooper();//to receive messages
        StartMain();
        if (EndCallback != null) EndCallback();
        LuaManager.startCllo = true;

        yield return new WaitForSeconds(5);
    }

    protected override void OpenLibs()
    {
        base.OpenLibs();

        //self libs below
        OpenCJson();
    }

    /// <summary>
    /// Stores the callback that runs at the end of _OnLoadFinished; when Lua debugging is enabled,
    /// OpenZbsDebugger is called first.
    /// </summary>
    public void OnLuaFilesLoaded(System.Action callback)
    {
        if (GameSettings.EnableLuaDebug)
            OpenZbsDebugger("localhost");

        EndCallback = callback;
        OnLoadFinished();
    }

    void BindThread()
    {
        // The logged time covers only LuaBinder.Bind and is printed in seconds, e.g. 1500 ms logs
        // 1.5.
        Stopwatch sw = new Stopwatch();
        sw.Start();
        LuaBinder.Bind(luaState);
        sw.Stop();
        LuaCoroutine.Register(luaState, this);
        m_IsBindFinished = true;

        UnityEngine.Debug.Log(string.Format("[SimpleLuaClient] BindThread: Register lua type cost time: {0}", sw.ElapsedMilliseconds/1000.0f));
    }
}
