using System.Collections.Generic;

// A list handed to Lua (scanned device names, a path): filled from C#, read by Lua through Count and get(index from 0).
public class DynamicList {

    List<object> m_List = new List<object>();

    public int Count {
        get { return m_List.Count; }
    }

    public void Add(object value) {
        m_List.Add(value);
    }

    public object get(int index) {
        // Index from 0. An index outside 0..Count-1 throws.
        return m_List[index];
    }

    public void Clear() {
        m_List.Clear();
    }

    public override string ToString() {
        // Items are joined by commas with no spaces, e.g. "a,b".
        return string.Join(",", m_List);
    }
}
