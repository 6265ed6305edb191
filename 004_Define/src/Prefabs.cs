/*
 * Holds prefab, sprite, material and mesh tables assigned in the editor, which other code reads by
 * index. Awake fills the skin and weapon id lists, which are hidden from the inspector.
 */
using UnityEngine;

public class Prefabs : MonoBehaviour
{
    public BuffBall_[] buffBalls;

    public GameObject[] towerStates;
    public GameObject[] heroStates;

    public GameObject[] heros;
    public GameObject[] specialHeros;

    public Bullet_[] bullets;
    public Bullet_[] aidBullets;

    public GameObject[] vFXs;

    public Sprite[] bulletSprs;

    public Sprite[] fameSprs;
    public Sprite[] faces;
    public Sprite[] bigFaces;
    public Sprite[] bgs;
    public Sprite[] bgBottoms;

    public Sprite[] towerSprs;
    public Material[] lineMaterial;
    public Sprite[] treasureSprs;

    public Shader shaderAlpha;
    public Material[] heroMats;
    public Material[] weaponMats;

    public Mesh[] weaponMeshs;
    public Sprite[] weaponSprs;

    public SpriteRenderer destoryP;
    public Sprite[] fogSprs;
    public Sprite[] crackSprs;
    public Sprite[] surpriseSprs;

    [HideInInspector]
    public int[] skinIds;
    [HideInInspector]
    public int[] weaponIds;
    [HideInInspector]
    public int[] specialSkinIds;

    private void Awake()
    {
        // Holds 56 skin ids in blocks of a thousand: the blocks from 0 through 5000 have six
        // entries each, and 6001 through 9005 have five each.
        skinIds = new int[] { 1, 2, 3, 4, 5, 6,
            1001, 1002, 1003, 1004, 1005, 1006,
            2001, 2002, 2003, 2004, 2005, 2006,
            3001, 3002, 3003, 3004, 3005, 3006,
            4001, 4002, 4003, 4004, 4005, 4006,
            5001, 5002, 5003, 5004, 5005, 5006,
            6001, 6002, 6003, 6004, 6005,
            7001, 7002, 7003, 7004, 7005,
            8001, 8002, 8003, 8004, 8005,
            9001, 9002, 9003, 9004, 9005 };

        // Holds 50 weapon ids, five in each block of a thousand, from 1 to 9005.
        weaponIds = new int[] {1, 2, 3, 4, 5,
            1001, 1002, 1003, 1004, 1005,
            2001, 2002, 2003, 2004, 2005,
            3001, 3002, 3003, 3004, 3005,
            4001, 4002, 4003, 4004, 4005,
            5001, 5002, 5003, 5004, 5005,
            6001, 6002, 6003, 6004, 6005,
            7001, 7002, 7003, 7004, 7005,
            8001, 8002, 8003, 8004, 8005,
            9001, 9002, 9003, 9004, 9005};

        // Both special skin ids also appear in skinIds.
        specialSkinIds = new int[] { 4002, 5006 };
    }
}
