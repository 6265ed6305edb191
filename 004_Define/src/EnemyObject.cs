/*
 * Holds per-kind enemy stats as protobuf-net messages; the field numbers 1 to 21 fix the wire
 * layout, so they must not be renumbered. Health, contact damage and ForceGiven are arrays indexed
 * by EnemyManager.Instance.difficulty and read through read-only properties, so each array needs
 * an entry for every difficulty value in use.
 */
using System;
using UnityEngine;
using Newtonsoft.Json;
using ProtoBuf;

[Serializable, ProtoContract]
public class EnemyObject
{
    [ProtoMember(1)]
    public string EnemyKind;

    [ProtoMember(2)]
    public int Model;

    [ProtoMember(3)]
    public float[] SpeedMax;

    [ProtoMember(4)]
    public float[] SpeedMin;

    [ProtoMember(5)]
    public float Chance;

    /// <summary>
    /// The field is private but tagged, so protobuf-net still fills it; read it through Hp.
    /// </summary>
    [ProtoMember(6)]
    private int[] BaseHealth;
    public int Hp
    {
        get
        {
            return BaseHealth[EnemyManager.Instance.difficulty];
        }
    }

    [ProtoMember(7)]
    private float[] KnockDamage;
    public float ColliderDamage
    {
        get
        {
            return KnockDamage[EnemyManager.Instance.difficulty];
        }
    }

    [ProtoMember(8)]
    private int[] ForceGiven;
    public int ForceGivenNum
    {
        get
        {
            return ForceGiven[EnemyManager.Instance.difficulty];
        }
    }

    [ProtoMember(9)]
    public BombShape BombShape;

    [ProtoMember(10)]
    public DeadKind DeadKind;

    [ProtoMember(11)]
    public float DeadDamage;

    [ProtoMember(12)]
    public float DeadTime;

    [ProtoMember(13)]
    public float DeadDistance;

    [ProtoMember(14)]
    public float HeadHited;

    [ProtoMember(15)]
    public string AttackKind;

    [ProtoMember(16)]
    public MoveKind MoveKind;

    [ProtoMember(17)]
    public byte[] color;

    [ProtoMember(18)]
    public RefreshKind RefreshKind;


    [ProtoMember(19)]
    public float[] EasyNumber;

    [ProtoMember(20)]
    public float[] NormalNumber;

    [ProtoMember(21)]
    public float[] HardNumber;
}
