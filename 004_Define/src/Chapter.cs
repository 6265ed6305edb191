/*
 * Serializable chapter settings: wave limits, a health factor, a boss kind and a float array for
 * each listed enemy kind; there is no logic.
 */
using System;
using UnityEngine;
using Newtonsoft.Json;
using ProtoBuf;

[Serializable]
public class  Chapter
{
    public string MissionNum;

    public int WaveMax;
    
    public int WaveCD;

    public float HealthParam;

    public string BossKind;

    public float[] Triangle;
    public float[] DamageHexagon;
    public float[] SlowHexagon;
    public float[] DamageCube;
    public float[] DamageWall;
    public float[] DamageFan;

    public float[] Bullet1Triangle;
    public float[] LightEnemy;
}
