/*
 * Serializable buff record with a name, a trigger and two numbers.
 */
using System;
using UnityEngine;
using Newtonsoft.Json;
using ProtoBuf;

[Serializable]
public class PlayerBuffKind
{
    public string Name;

    public string Trigger;
  
    public float fancor;
   
    public float HardNumber;
}
