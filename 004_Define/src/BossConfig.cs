/*
 * Serializable boss tuning read by Boss1; Speed, MoveAround, param2 and param3 serve as
 * two-element ranges, and the timers are in seconds.
 */
using System;
using UnityEngine;
using Newtonsoft.Json;
using ProtoBuf;

[Serializable]
public class BossConfig
{
    public string BossName;

    public float[] Speed;

    public float[] MoveAround;

    public string AttackKind;

    public int Health;

    public float AttackCD;

    public float SkillsCD;

    public float StateChange;

    public float ApearSpeed;

    public float[] param1;

    public float[] param2;

    public float[] param3;

}
