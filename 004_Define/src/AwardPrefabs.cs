/*
 * Holds the reward sprite tables that AwardManager indexes into, plus skin and weapon id tables
 * whose positions line up with skinSprs and weaponSprs. AwardManager.Awake calls Awake_ directly,
 * so these id tables exist before any award slot is built.
 */
using UnityEngine;

public class AwardPrefabs : MonoBehaviour {

    public Sprite[] boxSprs;
    public Sprite[] towerSprs;
    public Sprite[] skinSprs;
    public Sprite[] weaponSprs;
    public Sprite[] starSprs;
    public Sprite[] propSprs;
    public Sprite[] rankSprs;
    public Sprite coinSpr;
    public Sprite energySpr;
    public Sprite rubySpr;
    public Sprite nullSpr;
	[HideInInspector]
    public int[] skinIds;
	[HideInInspector]
    public int[] weaponIds;

    public void Awake_()
    {
		// 56 skin ids and 50 weapon ids; ShowAward's upper bounds for skins and weapons match
		// these counts.
		skinIds = new int[56] { 1, 2, 3, 4, 5, 6, 1001, 1002, 1003, 1004, 1005, 1006, 2001, 2002, 2003, 2004, 2005, 2006, 3001, 3002, 3003, 3004, 3005, 3006, 4001, 4002, 4003, 4004, 4005, 4006, 5001, 5002, 5003, 5004, 5005, 5006, 6001, 6002, 6003, 6004, 6005, 7001, 7002, 7003, 7004, 7005, 8001, 8002, 8003, 8004, 8005, 9001, 9002, 9003, 9004, 9005 };
		weaponIds = new int[50] { 1, 2, 3, 4, 5, 1001, 1002, 1003, 1004, 1005, 2001, 2002, 2003, 2004, 2005, 3001, 3002, 3003, 3004, 3005, 4001, 4002, 4003, 4004, 4005, 5001, 5002, 5003, 5004, 5005, 6001, 6002, 6003, 6004, 6005, 7001, 7002, 7003, 7004, 7005, 8001, 8002, 8003, 8004, 8005, 9001, 9002, 9003, 9004, 9005 };

    }

    /// <summary>
    /// Linear search returning the position of the first match, or -1 with an error log when the id
    /// is absent; callers pass the -1 on and ShowAward rejects it.
    /// </summary>
    public int getIndexById(int[] arr,int id)
    {
        for(int i = 0;i< arr.Length;i++)
        {
            if (arr[i] == id)
                return i;
        }
        Debug.LogError("getIndexById error! ---------id:" + id + " arr.Length:" + arr.Length);

        return -1;
    }
}
