// Stand-in for the UnityEngine.Rendering namespace: the code imports it and uses none of its types; one internal type makes the namespace exist in the assembly.
namespace UnityEngine.Rendering
{
    internal static class NamespaceMarker { }
}
