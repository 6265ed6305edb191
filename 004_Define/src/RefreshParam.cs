/*
 * Serializable record of integer and float settings for a kind, with no logic.
 */
using System;
using UnityEngine;
using Newtonsoft.Json;
using ProtoBuf;

[Serializable]
public class RefreshParam
{
    public int kind;

    public int AppearWave;

    public int loopnumber;

    public float pownumber2;

    public float pownumber1;

    public int normal;

    public int fix;
}
