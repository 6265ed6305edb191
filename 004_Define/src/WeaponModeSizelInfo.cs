/*
 * Groups a hero name with position, rotation and scale vectors in a sequential-layout struct.
 */
using System.Runtime.InteropServices;
using UnityEngine;
using UnityEngine.UI;

[StructLayout(LayoutKind.Sequential, Size = 1)]
public struct WeaponModeSizelInfo
{
    public string hero { get; set; }
    public Vector3 position { get; set; }
    public Vector3 rotation { get; set; }
    public Vector3 scale { get; set; }
}
