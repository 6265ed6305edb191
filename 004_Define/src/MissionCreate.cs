/*
 * Serializable per-wave entry with group, buff and health fields and a target group kind count;
 * there is no logic.
 */
using System;
using UnityEngine;
using Newtonsoft.Json;
using ProtoBuf;

[Serializable]
public class MissionCreate
{
    public int WaveNumber;

    public string enemygroup;
    public int groupnumber;

    public string buffgroup;
    public int buffgroupnumber;

    public string buffkind;
    public float buffprobability;


    public float healthnumber;

    public int TargetEnemyGroupKindNumber;
}
