/*
 * Sets the Clown hero's default skin, weapon, weapon change type and clip lengths before shared
 * initialisation.
 */
using Proto;
using UnityEngine;

public class Clown_ : HeroBase
{

    private void Awake()
    {
        defSkin = 8001;
        defWeapon = 8001;
        weaponChangeType = 0;
        clipLengths = new float[] { 1f, 1.07f, 1.53f, -1f, -1f, -1f, -1f };
        
        InitData(Role.Clown);
        DefaultAwake();
    }
}
