/*
 * Declares the protobuf-net contract for one reward item given at login. It carries a string ID, a
 * kind, a hero name, a count and an optional Weapon payload, and Define.RewardList sends a list of
 * them.
 */
using Define;
using UnityEngine;
using ProtoBuf;
using UnityEngine.Networking;
using System.Net.Sockets;

namespace NewBean
{
    [ProtoContract]
    /// <summary>
    /// UnityAPI解析出来的结构体
    /// </summary>
    public class Prop
    {
        /// <summary>
        /// Its tags run from 1 to 5 in the order the fields are declared.
        /// </summary>
        [ProtoMember(1)]
        public string ID;
        [ProtoMember(2)]
        public Weapon Value;
        [ProtoMember(3)]
        public PropKind Kind;
        [ProtoMember(4)]
        public string Hero;
        [ProtoMember(5)]
        public int Num;
    }
}
