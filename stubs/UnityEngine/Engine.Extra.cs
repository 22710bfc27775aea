// Stand-in for Unity's Instantiate (added for cloned UI cells): as in Unity, a reference a cloned component holds to a
// component or GameObject inside the cloned hierarchy is pointed at its copy.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    static class CloneRemap
    {
        internal static void Remap(List<Component> created, Dictionary<Component, Component> map)
        {
            foreach (var c in created)
                for (var t = c.GetType(); t != typeof(Component); t = t.BaseType)
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        Component copy;
                        var comp = f.GetValue(c) as Component;
                        var go = f.GetValue(c) as GameObject;
                        if (comp != null && map.TryGetValue(comp, out copy)) f.SetValue(c, copy);
                        else if (go != null && map.TryGetValue(go.transform, out copy)) f.SetValue(c, copy.gameObject);
                    }
        }
    }
}
