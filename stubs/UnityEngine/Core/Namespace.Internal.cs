// Stand-in for the UnityEngine.Internal namespace: the code imports it and uses none of its types; one internal type makes the namespace exist in the assembly.
namespace UnityEngine.Internal
{
    internal static class NamespaceMarker { }
}
