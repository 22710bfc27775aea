/*
 * Passes Bluetooth pad events to Lua listeners. String entry points such as okidPadCmd,
 * okidsPadString, MacId and configTag turn incoming messages into named events sent through a
 * LuaEventEmitter, and Awake calls IOSToUnity.RunBLE. Scan results are debounced: okidsPadString
 * only stores the latest comma-separated name list and restarts a timer. Update publishes that
 * list into DeviceNames once 0.8 seconds pass without a newer one. Listeners are registered per
 * Lua table and are all cleared when the component is destroyed.
 */
using UnityEngine;
using System;

public class BleManager : Zenlarel.Module, ILuaEventEmitter
{
    /// <summary>
    /// These strings act both as event keys for Lua listeners and, in okidPadCmd, as the command
    /// strings matched against incoming messages.
    /// </summary>
    public const string EVENT_BLE_ON_INITED = "ble_canscan";
    public const string EVENT_BLE_ON_SCANED = "ble_okidsPadString";
    public const string EVENT_BLE_ON_CONNECTED = "ble_connected";
    public const string EVENT_BLE_ON_CONNECT_FAILED = "ble_unconnected";
    public const string EVENT_BLE_ON_DISCONNECTED = "ble_disconnect";
    public const string EVENT_BLE_ON_CLOSED = "ble_closed";
    public const string EVENT_BLE_ON_RECEIVED = "ble_received";
    public const string EVENT_BLE_ON_OTHER = "ble_other";


    public static BleManager Instance {
        get {
            return AppFacade.Instance.GetModule<BleManager>();
        }
    }
    

    private LuaEventEmitter<LuaListenerItem> emitter = new LuaEventEmitter<LuaListenerItem>();

    float scanTimer = 0;
    bool scanned = false;
    string lastDeviceNames;
    DynamicList deviceNames = new DynamicList();
    public DynamicList DeviceNames {
        get {
            return deviceNames;
        }
    }

    void Awake()
    {
        IOSToUnity.RunBLE();
    }

    /// <summary>
    /// Example: name lists arriving at t = 0 and t = 0.5 s each reset the timer, so the list from t
    /// = 0.5 s is published around t = 1.3 s. DeviceNames is rebuilt from scratch and the scanned
    /// event carries null arguments, so listeners must read the list themselves.
    /// </summary>
    void Update() {
        if (scanned)
        {
            scanTimer += Time.deltaTime;
            if (scanTimer > 0.8f)
            {
                scanTimer = 0;
                scanned = false;
                string[] splits = lastDeviceNames.Split(',');
                deviceNames.Clear();
                for (int i = 0; i < splits.Length; i++)
                {
                    deviceNames.Add(splits[i]);
                }
                Notify(EVENT_BLE_ON_SCANED, null);
            }
        }
    }
    
    /// <summary>
    /// A null payload is only logged. Otherwise it is forwarded as a received event with cmd set to
    /// configTag.
    /// </summary>
    public void configTag(string data) {
        if (data != null) {
			Debug.Log("ble data"+data);
            DynamicDictionary args = new DynamicDictionary();
            args.set("cmd", "configTag");
            args.set("data", data);
            Notify(EVENT_BLE_ON_RECEIVED, args);
        }else {
            Debug.Log("Miss ble data");
        }
    }

    /// <summary>
    /// Translates a command string into an event, and most commands pass through with cmd as the
    /// only argument. The initialized command instead starts a scan and emits nothing, and
    /// unmatched strings are ignored.
    /// </summary>
    public void okidPadCmd(string cmd)
    {
        // clear is reported under the same received key that configTag uses, but with null data.
        if(cmd == "clear")
        {
            DynamicDictionary args = new DynamicDictionary();
            args.set("cmd", cmd);
            args.set("data", null);
            Notify(EVENT_BLE_ON_RECEIVED, args);
        }
        else if (cmd == "ble_unavailable")
        {
            DynamicDictionary args = new DynamicDictionary();
            args.set("cmd", cmd);
            Notify(EVENT_BLE_ON_OTHER, args);
        }
        else if (cmd == "ble_unauthorized")
        {
            DynamicDictionary args = new DynamicDictionary();
            args.set("cmd", cmd);
            Notify(EVENT_BLE_ON_OTHER, args);
        }
        else if(cmd == EVENT_BLE_ON_CONNECTED)
        {
            DynamicDictionary args = new DynamicDictionary();
            args.set("cmd", cmd);
            
            Notify(EVENT_BLE_ON_CONNECTED, args);
        }
        else if (cmd == EVENT_BLE_ON_INITED)
        {
            IOSToUnity.StartScan();
        }
        else if(cmd == EVENT_BLE_ON_CLOSED)
        {
            DynamicDictionary args = new DynamicDictionary();
            args.set("cmd", cmd);
            Notify(EVENT_BLE_ON_CLOSED, args);
        }
        else if(cmd == EVENT_BLE_ON_CONNECT_FAILED)
        {
            DynamicDictionary args = new DynamicDictionary();
            args.set("cmd", cmd);
            Notify(EVENT_BLE_ON_CONNECT_FAILED, args);
        }
        else if (cmd == EVENT_BLE_ON_DISCONNECTED)
        {
            DynamicDictionary args = new DynamicDictionary();
            args.set("cmd", cmd);
            Notify(EVENT_BLE_ON_DISCONNECTED, args);
        }
        else if (cmd == "PopBlueTooth")
        {
            // PopBlueTooth is emitted under its own upper-case key with empty arguments.
            DynamicDictionary args = new DynamicDictionary();
            Notify("POPBLUETOOTH", args);
        }
    }

    public void MacId(string macId) {
        DynamicDictionary args = new DynamicDictionary();
        args.set("macId", macId);
        Notify("MACID", args);
    }

    public void okidsPadString(string names) {
        Debug.Log("[BleManager] okidsPadString: " + names);  
        scanTimer = 0;
        scanned = true;
        lastDeviceNames = names;
    }
    
    /// <summary>
    /// Losing focus disconnects a connected pad; OnApplicationPause does nothing.
    /// </summary>
    void OnApplicationFocus(bool isFocus)
    {
        if (!isFocus)
        {
            if (IOSToUnity.connected)
            {
                IOSToUnity.disconnectPad();
            }
        }
    }
    void OnApplicationPause(bool isPause) {
    }

    public void AddListener(string key, LuaInterface.LuaFunction luaFunc, LuaInterface.LuaTable luaTable)
    {
        emitter.AddListener(key, luaFunc, luaTable);
    }

    public void RemoveListener(string key, LuaInterface.LuaFunction luaFunc, LuaInterface.LuaTable luaTable)
    {
        emitter.RemoveListener(key, luaFunc, luaTable);
    }

    public void RemoveAllListeners(LuaInterface.LuaTable luaTable)
    {
        emitter.RemoveAllListeners(luaTable);
    }

    public void Clear()
    {
        emitter.Clear();
    }

    public void Notify(string key, DynamicDictionary args)
    {
        emitter.Notify(key, args);
    }

    void OnDestroy()
    {
        Clear();
    }
}
