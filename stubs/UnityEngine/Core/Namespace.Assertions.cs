// Stand-in for the UnityEngine.Assertions namespace: the code imports it and uses none of its types; one internal type makes the namespace exist in the assembly.
namespace UnityEngine.Assertions
{
    internal static class NamespaceMarker { }
}
