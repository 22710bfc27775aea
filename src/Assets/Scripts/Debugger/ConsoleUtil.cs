/*
 * Provides a hidden on-screen log console for development builds. Awake builds an inactive overlay
 * canvas with a text component, and Update watches for a rapid seven-tap or seven-click gesture
 * that toggles it. HandleLog is subscribed while the component is enabled and appends Unity log
 * messages to that text. Errors and exceptions are also posted as a form to a configured log URL,
 * together with an MD5 digest of the message plus device model.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class ConsoleUtil : Zenlarel.Module
{
    public static ConsoleUtil Instance
    {
        get
        {
            return AppFacade.Instance.GetModule<ConsoleUtil>();
        }
    }

    private GameObject _console;
    private Text _text;

    private int _clickCount;
    private float _lastTouchTime;
    private const float MIN_TIME = 0.2f;
    private const int MAX_CHAR_CNT = 2000;

    /// <summary>
    /// Returns the MD5 of the UTF-8 bytes of msg as lowercase hex. Each byte is padded to two
    /// digits, so 0x0A becomes "0a" and the 16-byte digest gives 32 characters.
    /// </summary>
    public string GetMD5(string msg)
    {
        MD5 md5 = new MD5CryptoServiceProvider();
        Byte[] data = System.Text.UTF8Encoding.UTF8.GetBytes(msg);
        Byte[] newdata = md5.ComputeHash(data, 0, data.Length);
        md5.Clear();

        string destString = "";
        for (int i = 0; i < newdata.Length; i++)
        {
            destString += System.Convert.ToString(newdata[i], 16).PadLeft(2, '0');
        }
        destString = destString.PadLeft(32, '0');
        return destString;
    }

    /// <summary>
    /// The console object starts inactive, so nothing shows until the gesture toggles it.
    /// DontDestroyOnLoad keeps it and its collected text across scene loads.
    /// </summary>
    void Awake()
    {
        _console = new GameObject("Console");
        _console.SetActive(false);
        _console.AddComponent<Canvas>().renderMode = RenderMode.ScreenSpaceOverlay;
        _text = _console.AddComponent<Text>();
        _text.font = Resources.GetBuiltinResource<Font>("Arial.ttf");
        DontDestroyOnLoad(_console);
    }

    // Update is called once per frame
    void Update()
    {
        if (_console != null)
        {
            ListenInput();
        }
    }

    void ListenInput()
    {
        if (GameSettings.DevelopMode)
        {
            // A tap extends the streak only if it begins less than MIN_TIME after the previous
            // one; otherwise the streak restarts at 1. Taps at 0.0, 0.15 and 0.30 s give a count
            // of 3, while a 0.25 s gap resets it.
            float currTime = Time.time;
            if (Input.touchCount > 0)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Began)
                {
                    if (currTime - _lastTouchTime < MIN_TIME)
                    {
                        _clickCount++;
                    }
                    else
                    {
                        _clickCount = 1;
                    }
                    _lastTouchTime = currTime;
                }
            }
            else if (Input.GetMouseButtonDown(0))
            {
                if (currTime - _lastTouchTime < MIN_TIME)
                {
                    _clickCount++;
                }
                else
                {
                    _clickCount = 1;
                }
                _lastTouchTime = currTime;
            }
			// The count is zeroed after toggling, so an eighth quick tap starts a new streak
			// instead of toggling again.
			if (_clickCount == 7) {
                _console.SetActive(!_console.activeSelf);
                _clickCount = 0;
            }
        }
    }

    void OnEnable() { Application.logMessageReceived += HandleLog; }
    void OnDisable() { Application.logMessageReceived -= HandleLog; }

    void OnDestroy()
    {
        Destroy(_console);
    }

    /// <summary>
    /// The body runs only on Windows player and editor; on other platforms messages are neither
    /// shown nor posted.
    /// </summary>
    void HandleLog(string logString, string stackTrace, LogType logType) {
        if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor)
            {
            if (_text != null)
            {
                if (logType == LogType.Error || logType == LogType.Exception)
                {
                    _text.text += logString + "\n" + stackTrace + "\n";
                    String error_info = logString + "\n" + stackTrace + "\n";
                    String version = Settings.Instance.appVersion;
                    String deviceModel = SystemInfo.deviceModel;
                    String md5_info = GetMD5(error_info + deviceModel);
                    StartCoroutine(WriteNetLog(error_info, md5_info, version, deviceModel));
                }
                else
                {
                    _text.text += logString + "\n";
                }
                // Keeps only the newest MAX_CHAR_CNT characters by dropping text from the front.
                if (_text.text.Length >= MAX_CHAR_CNT)
                {
                    _text.text = _text.text.Substring(_text.text.Length - MAX_CHAR_CNT);
                }
            }
        }
    }

    /// <summary>
    /// Sends the error details as form fields and waits for the request to finish before disposing
    /// it; the response is not read.
    /// </summary>
    IEnumerator WriteNetLog(String error_info, String md5_info, String version, String deviceModel) {
        WWWForm form = new WWWForm();
        form.AddField("error_info", error_info);
        form.AddField("md5_info", md5_info);
        form.AddField("version", version);
        form.AddField("deviceModel", deviceModel);
        WWW www = new WWW(Settings.Instance.logUrl, form);
        yield return www;
        www.Dispose();
    }
}
