/*
 * Sets up on-screen comments. Start creates a BulletList with one empty list per event category,
 * appends six colors to colorlist, and calls ReadTable for each category with its table key.
 * CreatGroup then spawns a capped batch through CreatBullet, only when Static.Config.BulletScreen
 * is on. For each item it picks a random speed, position, color and line.
 */
using Eternal;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DG.Tweening;
#pragma warning disable CS0649
#pragma warning disable CS0618

public class Bulletscreen : MonoBehaviour
{
    public GameObject Bullet;
    public List<Color> colorlist;
    public float time = 0.0f;
    public BulletList BL;

    private void Start()
    {
        BL = new BulletList()
        {
            HeadShot_2 = new List<string>(),
            HeadShot_3 = new List<string>(),
            HeadShot_3p = new List<string>(),
            MoveShot_Body = new List<string>(),
            MoveShot_Head = new List<string>(),
            BackKill = new List<string>(),
            Miss_3 = new List<string>(),
            Hitground_3 = new List<string>()
        };
        // Appended after any colors already set in the inspector.
        colorlist.Add(Color.blue);
        colorlist.Add(Color.green);
        colorlist.Add(Color.grey);
        colorlist.Add(Color.red);
        colorlist.Add(Color.white);
        colorlist.Add(Color.yellow);
        ReadTable(BL.HeadShot_2, "HeadShot2");
        ReadTable(BL.HeadShot_3, "HeadShot3");
        ReadTable(BL.HeadShot_3p, "HeadShot3+");
        ReadTable(BL.MoveShot_Body, "MoveShotBody");
        ReadTable(BL.MoveShot_Head, "MoveShotHead");
        ReadTable(BL.BackKill, "BackKill");
        ReadTable(BL.Miss_3, "Miss3");
        ReadTable(BL.Hitground_3, "Hitground3");
    }

    private void FixedUpdate()
    {
    }

    /// <summary>
    /// x is capped at 16. Integer Random.Range excludes its upper bound, so speed is an even value
    /// from 6 to 18. The horizontal offset runs from 0 to 200 in steps of 50, and the vertical
    /// offset from -800 to 800 in steps of 100. BulletList must hold at least one line for the
    /// index to be valid.
    /// </summary>
    public void CreatGroup(int x, List<string> BulletList)
    {
        if (Static.Config.BulletScreen)
        {
            if (x > 16) { x = 16; }
            for (int i = 0; i < x; i++)
            {
                CreatBullet(2 * (UnityEngine.Random.Range(3, 10)), new Vector2(50 * (UnityEngine.Random.Range(0, 5)), 100 * (UnityEngine.Random.Range(-8, 9))), colorlist[UnityEngine.Random.Range(0, colorlist.Count)], BulletList[UnityEngine.Random.Range(0, BulletList.Count)]);
            }
        }
    }

    public void CreatBullet(float Speed, Vector2 Pos, Color color, string Content)
    {
    }

    private void ReadTable(List<string> x, string Action)
    {
    }

    /// <summary>
    /// Holds one list of lines for each event category.
    /// </summary>
    public class BulletList
    {
        public List<string> HeadShot_2;
        public List<string> HeadShot_3;
        public List<string> HeadShot_3p;
        public List<string> MoveShot_Body;
        public List<string> MoveShot_Head;
        public List<string> BackKill;
        public List<string> Miss_3;
        public List<string> Hitground_3;
    }
}
