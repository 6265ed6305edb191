/*
 * Serializable record naming an enemy kind, with a count and HardNumber.
 */
using System;
using UnityEngine;
using Newtonsoft.Json;
using ProtoBuf;

[Serializable]
public class EnemyGroup
{
    public string Name;

    public string EnemyKind;

    public int EnemyNumber;

    public float HardNumber;
}
