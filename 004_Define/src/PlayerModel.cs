/*
 * Plain data for a player: name, title, fame level, gold, tower choice, role group, and three skin
 * and three weapon ids.
 */
using System.Collections.Generic;

public class PlayerModel
{
    public string name;
    public string title;
    public int fameLv;
    public int gold;
    public string curTower;
    public List<Role> roleGroup;

    public int towerId;
    public int[] skinIds = new int[3];
    public int[] weaponIds = new int[3];
}
