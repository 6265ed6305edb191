/*
 * Component that only holds sprite and texture lists, loaded from Resources.
 */
using UnityEngine;
using System.Collections.Generic;

//放在resources中的资源
public class ResourcesAssets : MonoBehaviour
{
    public List<Sprite> Sprites;
    public List<Texture2D> Texture2Ds;
}
