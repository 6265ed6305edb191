/*
 * Defines protobuf-net message contracts for a match request, a per-server match profile and a
 * list wrapper used inside the request. The MatchReq constructor that takes values turns a
 * dictionary of string keys to int arrays into repeated NetStateEntry records. Each entry holds
 * its ints in a new IntList, since a protobuf map value cannot itself be a repeated field.
 * ServerMatchInfo lets callers trim what is written through its ShouldSerialize methods, which
 * protobuf-net consults per member. Two of those methods read static flags shared by every
 * instance, and four read the per-instance ShouldSerialize field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ProtoBuf;
using System.ComponentModel;

namespace Proto
{
    /// <summary>
    /// Request that carries a long code, a server string and a set of string-keyed int lists
    /// encoded as repeated key/value entries.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MatchReq")]
    public class MatchReq : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// With IsRequired false and a matching DefaultValue, protobuf-net leaves a zero Onlycode
        /// or an empty DataServer off the wire, and a reader sees the same defaults.
        /// </summary>
        private long _Onlycode = default(long);
        private string _DataServer = "";
        /// <summary>
        /// The list has no setter, so protobuf-net fills this same instance when reading; each
        /// NetStateEntry on the wire is appended in arrival order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MatchReq.NetStateEntry> _NetState = new global::System.Collections.Generic.List<MatchReq.NetStateEntry>();
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"Onlycode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long Onlycode
        {
            get { return _Onlycode; }
            set { _Onlycode = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"DataServer", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string DataServer
        {
            get { return _DataServer; }
            set { _DataServer = value; }
        }

        [global::ProtoBuf.ProtoMember(3, Name = @"NetState", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MatchReq.NetStateEntry> NetState
        {
            get { return _NetState; }
        }
        /// <summary>
        /// Holds fields this contract does not declare so they survive a read-then-write round
        /// trip; GetExtensionObject creates it only when asked with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Parameterless constructor that protobuf-net uses to create an empty instance before it
        /// fills members during deserialization.
        /// </summary>
        public MatchReq()
        {
        }

        /// <summary>
        /// A null or empty netstate leaves NetState as an empty list; otherwise each pair becomes
        /// one entry in dictionary enumeration order, e.g. {"a": [1, 2]} gives one entry with key
        /// "a" and an IntList holding 1 and 2.
        /// </summary>
        public MatchReq(long onlycode, string dataserver, Dictionary<string, int[]> netstate)
        {
            Onlycode = onlycode;
            DataServer = dataserver;
            if (netstate != null && netstate.Count > 0)
            {
                _NetState = new List<NetStateEntry>();
                foreach (var kv in netstate)
                {
                    // Copying each array into a fresh IntList keeps entries independent of the
                    // caller's array; a null array value makes ToList throw ArgumentNullException
                    // and stops the constructor.
                    IntList intList = new IntList();
                    intList.List.AddRange(kv.Value.ToList());

                    _NetState.Add(new MatchReq.NetStateEntry()
                    {
                        key = kv.Key,
                        value = intList,
                    });
                }
            }
        }

        /// <summary>
        /// One map-style pair: key is field 1 and value is field 2, and value stays null, so it is
        /// not written, unless it is set.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"NetStateEntry")]
        public class NetStateEntry : global::ProtoBuf.IExtensible
        {
            private string _key = "";
            private Proto.IntList _value = null;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string key
            {
                get { return _key; }
                set { _key = value; }
            }

            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(Proto.IntList))]
            public Proto.IntList value
            {
                get { return _value; }
                set { _value = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
    }

    /// <summary>
    /// Wraps a repeated int so that it can serve as the single message value of a NetStateEntry.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"IntList")]
    public class IntList : global::ProtoBuf.IExtensible
    {
        private readonly global::System.Collections.Generic.List<int> _List = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Not marked packed, so each int is written as its own field-1 varint record, and a
        /// negative int takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"List", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> List
        {
            get { return _List; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Per-player match profile whose written fields depend on static and per-instance flags, as
    /// the ShouldSerialize methods below show.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ServerMatchInfo")]
    public class ServerMatchInfo : global::ProtoBuf.IExtensible
    {
        private long _OnlyCode = 0;
        private string _Name = "";
        private readonly global::System.Collections.Generic.List<int> _Title = new global::System.Collections.Generic.List<int>();
        private int _TowerSkin = 0;
        private bool _IsTitleRandom = false;
        private int _Fame = 0;
        /// <summary>
        /// Hero elements are shared by reference when copied by the copy constructor, not cloned.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Hero> _Heros = new global::System.Collections.Generic.List<Hero>();
        private Proto.IPEndPoint _IP = null;
        private string _Server = "";
        private int _HpTech = 0;

        /// <summary>
        /// Per-instance switch, true by default; setting it false drops Name, Title, IsTitleRandom
        /// and Fame from the next serialization of this instance only. It is not a ProtoMember, so
        /// it never travels on the wire.
        /// </summary>
        [NonSerialized]
        public bool ShouldSerialize = true;

        /// <summary>
        /// Static and false by default, so OnlyCode is left out for every instance in the process
        /// until some code sets it true; a change affects all later serializations.
        /// </summary>
        public static bool shouldSerializeOnlyCode;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"OnlyCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0L)]
        public long OnlyCode
        {
            get { return _OnlyCode; }
            set { _OnlyCode = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        [global::ProtoBuf.ProtoMember(3, Name = @"Title", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> Title
        {
            get { return _Title; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"TowerSkin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int TowerSkin
        {
            get { return _TowerSkin; }
            set { _TowerSkin = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"IsTitleRandom", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool IsTitleRandom
        {
            get { return _IsTitleRandom; }
            set { _IsTitleRandom = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"Fame", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int Fame
        {
            get { return _Fame; }
            set { _Fame = value; }
        }

        [global::ProtoBuf.ProtoMember(7, Name = @"Heros", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Hero> Heros
        {
            get { return _Heros; }
        }

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"IP", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Proto.IPEndPoint))]
        public Proto.IPEndPoint IP
        {
            get { return _IP; }
            set { _IP = value; }
        }

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"Server", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Server
        {
            get { return _Server; }
            set { _Server = value; }
        }

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"HpTech", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int HpTech
        {
            get { return _HpTech; }
            set { _HpTech = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// protobuf-net looks up a public ShouldSerialize&lt;Member&gt; method and skips the member
        /// when it returns false, so this ties OnlyCode to the static flag.
        /// </summary>
        public bool ShouldSerializeOnlyCode()
        {
            return shouldSerializeOnlyCode;
        }

        /// <summary>
        /// Static like shouldSerializeOnlyCode and false by default, so IP is omitted everywhere
        /// unless it is turned on.
        /// </summary>
        public static bool shouldSerializeIP;

        public bool ShouldSerializeIP()
        {
            return shouldSerializeIP;
        }

        /// <summary>
        /// These four share the instance flag, so they are always written or omitted together.
        /// </summary>
        public bool ShouldSerializeName() { return ShouldSerialize; }
        public bool ShouldSerializeTitle() { return ShouldSerialize; }
        public bool ShouldSerializeIsTitleRandom() { return ShouldSerialize; }
        public bool ShouldSerializeFame() { return ShouldSerialize; }

        public ServerMatchInfo()
        {
        }

        /// <summary>
        /// Copies Name, Server, Heros, TowerSkin, IsTitleRandom, Fame, OnlyCode and HpTech; Title,
        /// IP and the ShouldSerialize field keep this new instance's defaults.
        /// </summary>
        public ServerMatchInfo(ServerMatchInfo info)
        {
            Name = info.Name;
            Server = info.Server;
            // When the source has no Heros list, three Hero objects built with first arguments 0,
            // 1 and 2 and the other arguments 0 take its place.
            if (info.Heros != null)
            {
                Heros.AddRange(info.Heros);
            }
            else
            {
                Heros.Add(new Hero(0, 0, 0));
                Heros.Add(new Hero(1, 0, 0));
                Heros.Add(new Hero(2, 0, 0));
            }
            TowerSkin = info.TowerSkin;
            IsTitleRandom = info.IsTitleRandom;
            Fame = info.Fame;
            OnlyCode = info.OnlyCode;
            HpTech = info.HpTech;
        }
    }
}
