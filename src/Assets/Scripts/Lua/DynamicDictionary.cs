/*
 * Wraps a string-to-object Dictionary. set adds or replaces a value, and get returns null for a
 * missing key. ToString prints the entries in enumeration order as {key=value, …}, with null shown
 * as nil.
 */
using System;
using System.Collections.Generic;
using System.Text;

// Named arguments handed to Lua listeners (state, error, data, …): set from C#, read by Lua through get.
public class DynamicDictionary {

    Dictionary<string, object> m_Dict = new Dictionary<string, object>();

    public int Count {
        get { return m_Dict.Count; }
    }

    public void set(string key, object value) {
        m_Dict[key] = value;
    }

    public object get(string key) {
        object value;
        return m_Dict.TryGetValue(key, out value) ? value : null;
    }

    public bool ContainsKey(string key) {
        return m_Dict.ContainsKey(key);
    }

    public void ForEach(Action<string, object> action) {
        foreach (KeyValuePair<string, object> kv in m_Dict) {
            action(kv.Key, kv.Value);
        }
    }

    public override string ToString() {
        StringBuilder sb = new StringBuilder("{");
        foreach (KeyValuePair<string, object> kv in m_Dict) {
            // A length above 1 means an entry already follows the opening brace, giving for
            // example {state=0, data=nil}.
            if (sb.Length > 1) sb.Append(", ");
            sb.Append(kv.Key).Append('=').Append(kv.Value == null ? "nil" : kv.Value.ToString());
        }
        return sb.Append('}').ToString();
    }
}
