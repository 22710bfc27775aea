using LuaInterface;

// What a Lua-facing event source offers: Lua listeners (function + owner table) added, removed and notified by key.
public interface ILuaEventEmitter {

    void AddListener(string key, LuaFunction luaFunc, LuaTable luaTable);
    void RemoveListener(string key, LuaFunction luaFunc, LuaTable luaTable);
    /// <summary>
    /// Removes every listener whose table is luaTable, under every key.
    /// </summary>
    void RemoveAllListeners(LuaTable luaTable);
    void Clear();
    void Notify(string key, DynamicDictionary args);

}
