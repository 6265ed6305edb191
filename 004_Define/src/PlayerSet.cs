/*
 * Holds a player profile set on the component and builds from it a ServerMatchInfo carrying name,
 * title flag, fame, tower skin, the current player UID and three heroes.
 */
using UnityEngine;
using Proto;

public class PlayerSet : MonoBehaviour
{
    public string PlayerName;
    public string Title;
    public bool TitleRandom;
    public int Fame;

    public int TowerSkin;
    public HeroType Hero1;
    public int Skin1;
    public int WeaponSkin1;
    public HeroType Hero2;
    public int Skin2;
    public int WeaponSkin2;
    public HeroType Hero3;
    public int Skin3;
    public int WeaponSkin3;

    public ServerMatchInfo ServerMatchInfo
    {
        get
        {
            var s = new ServerMatchInfo() { Fame = Fame,
                IsTitleRandom = TitleRandom, Name = PlayerName, TowerSkin = TowerSkin,
                OnlyCode = Static.Player.UID};
            // A new message is built on each read, and heroes are always added in the order 1, 2,
            // 3.
            s.Heros.Add(new Proto.Hero((int)Hero1, Skin1, WeaponSkin1));
            s.Heros.Add(new Proto.Hero((int)Hero2, Skin2, WeaponSkin2));
            s.Heros.Add(new Proto.Hero((int)Hero3, Skin3, WeaponSkin3));
            return s;
        }
    }
}
