/*
 * Listeners are kept per key in the order they were added, and Notify runs them in that order.
 * Adding ignores a null function and an identical (function, table) pair. Removal matches on both
 * function and table, while RemoveAllListeners strips one owner table from every key.
 */
using System.Collections.Generic;
using LuaInterface;

// Keeps Lua listeners by event key; Notify calls each listener of the key with (its table, the arguments).
public class LuaEventEmitter<T> where T : LuaListenerItem, new() {

    Dictionary<string, List<T>> m_Listeners = new Dictionary<string, List<T>>();

    public void AddListener(string key, LuaFunction luaFunc, LuaTable luaTable) {
        if (luaFunc == null) return;
        List<T> items;
        if (!m_Listeners.TryGetValue(key, out items)) {
            items = new List<T>();
            m_Listeners.Add(key, items);
        }
        // Duplicates are judged with Equals on both function and table, so the same function under
        // two tables counts as two listeners.
        if (items.Exists(item => Same(item, luaFunc, luaTable))) return;

        T listener = new T();
        listener.luaFunc = luaFunc;
        listener.luaTable = luaTable;
        items.Add(listener);
    }

    public void RemoveListener(string key, LuaFunction luaFunc, LuaTable luaTable) {
        List<T> items;
        if (m_Listeners.TryGetValue(key, out items)) {
            items.RemoveAll(item => Same(item, luaFunc, luaTable));
        }
    }

    public void RemoveAllListeners(LuaTable luaTable) {
        foreach (List<T> items in m_Listeners.Values) {
            items.RemoveAll(item => Equals(item.luaTable, luaTable));
        }
    }

    public void Clear() {
        m_Listeners.Clear();
    }

    public void Notify(string key, DynamicDictionary args) {
        List<T> items;
        if (!m_Listeners.TryGetValue(key, out items)) return;

        // Loops over a copy, so listeners may add or remove listeners while being notified; such
        // changes apply from the next Notify.
        foreach (T item in items.ToArray()) {
            // Dead functions are skipped but stay in the list until they are removed.
            if (!item.luaFunc.IsAlive) continue;
            if (item.luaTable != null) {
                // With a table, the function is called as a method: the table comes first, then
                // args.
                item.luaFunc.Call(item.luaTable, args);
            } else {
                item.luaFunc.Call(args);
            }
        }
    }

    static bool Same(T item, LuaFunction luaFunc, LuaTable luaTable) {
        return Equals(item.luaFunc, luaFunc) && Equals(item.luaTable, luaTable);
    }
}
