// Stand-in for the LuaFramework namespace (the ToLua framework's helpers): HuaweiManagerWrap names it and calls nothing in it.
namespace LuaFramework
{
    static class NamespaceMarker { }
}
