// Stand-in for the ADK namespace (a channel SDK's C# side): HuaweiManagerWrap names it and calls nothing in it.
namespace ADK
{
    static class NamespaceMarker { }
}
