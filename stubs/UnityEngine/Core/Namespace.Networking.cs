// Stand-in for the UnityEngine.Networking namespace: the code imports it and uses none of its types; one internal type makes the namespace exist in the assembly.
namespace UnityEngine.Networking
{
    internal static class NamespaceMarker { }
}
