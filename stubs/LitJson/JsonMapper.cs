// Stand-in for the LitJson namespace (a third-party JSON library): the Updater's AssetUpdateOperation names it and calls nothing in it.
namespace LitJson
{
    static class NamespaceMarker { }
}
