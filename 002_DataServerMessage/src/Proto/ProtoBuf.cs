/*
 * Defines protobuf-net message contracts: hero and weapon loadouts, match and room bookings,
 * endpoints, numbered orders with acknowledgement data, coded byte payloads, small pair containers
 * and a registration record. Each class maps its properties to fixed field numbers through
 * ProtoContract and ProtoMember, keeps unread fields in an extension object, and relies on
 * protobuf-net leaving out optional members that equal their declared default. A few classes add
 * helpers on top of the wire fields. MatchWeapon packs Star, Quality, Rank and a two-byte Name
 * into one five-byte array, Order builds and reads acknowledgement fields from an ACK, and
 * IPEndPoint converts to and from System.Net.IPEndPoint. MatchWeapon.Serialize is a static switch
 * shared by every weapon instance; it decides whether the weapon's optional fields are written.
 */
using ProtoBuf;
using System.Net;
using System;
using System.Collections.Generic;

namespace Proto
{
    /// <summary>
    /// Hero loadout with Type and Skin as varint fields 1 and 2 and a nested MatchWeapon as field
    /// 3. A zero Type or Skin, or a null Weapon, is left out of the encoded message.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Hero")]
    public class Hero : IExtensible
    {
        /// <summary>
        /// Holds fields read from the wire that this contract does not declare, so that serializing
        /// the object again keeps them. It is created lazily through GetExtensionObject.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// protobuf-net uses this constructor when it creates instances during deserialization; it
        /// leaves Weapon null.
        /// </summary>
        public Hero() { }

        private int _Type = default(int);
        /// <summary>
        /// TwosComplement writes a plain varint, so a negative value takes ten bytes on the wire.
        /// The DefaultValue of zero means a zero Type is not written at all.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"Type", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int Type
        {
            get { return _Type; }
            set { _Type = value; }
        }
        private int _Skin = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"Skin", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int Skin
        {
            get { return _Skin; }
            set { _Skin = value; }
        }
        /// <summary>
        /// Nested message; while it is null, field 3 is absent from the encoded hero.
        /// </summary>
        private MatchWeapon _Weapon = default(MatchWeapon);
        [ProtoMember(3, IsRequired = false, Name = @"Weapon", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(MatchWeapon))]
        public MatchWeapon Weapon
        {
            get { return _Weapon; }
            set { _Weapon = value; }
        }
        /// <summary>
        /// Explicit IExtensible implementation that hands protobuf-net the lazily created store for
        /// unknown fields.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// Builds a hero with a fresh weapon whose Name is the weapon argument and whose Featrues
        /// are two bytes of 50. For example, Hero(5) gets weapon Name 0, which GetName reports as
        /// Default. Exp and MagicProperty stay empty, and Star, Quality and Rank stay zero in the
        /// five-byte SQRN that the Name setter creates.
        /// </summary>
        public Hero(int type, int skin = 0, int weapon = 0)
        {
            Type = type;
            Skin = skin;
            MatchWeapon drawWeapon = new MatchWeapon
            {
                Name = weapon,
                Featrues = new byte[] { 50, 50 }
            };
            this.Weapon = drawWeapon;
        }

    }

    /// <summary>
    /// Weapon record whose SQRN byte array carries Star, Quality, Rank and Name at offsets 0 to 4.
    /// It also holds an experience value, Featrues bytes and a packed list of MagicProperty ints.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MatchWeapon")]
    public class MatchWeapon : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// Shared by all MatchWeapon instances, because the ShouldSerialize methods below return
        /// it. While it is false, Exp, Featrues and MagicProperty are left out of every weapon
        /// written, and of these fields only SQRN is sent.
        /// </summary>
        public static bool Serialize;
        public MatchWeapon() { }

        /// <summary>
        /// Five bytes when created by the accessors below: [0] Star, [1] Quality, [2] Rank, [3]
        /// high byte of Name and [4] low byte of Name.
        /// </summary>
        private byte[] _SQRN = default(byte[]);
        [ProtoMember(1, IsRequired = false, Name = @"SQRN", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(byte[]))]
        public byte[] SQRN
        {
            get { return _SQRN; }
            set { _SQRN = value; }
        }
        private int _Exp = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"Exp", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int Exp
        {
            get { return _Exp; }
            set { _Exp = value; }
        }
        private byte[] _Featrues = default(byte[]);
        [ProtoMember(3, IsRequired = false, Name = @"Featrues", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(byte[]))]
        public byte[] Featrues
        {
            get { return _Featrues; }
            set { _Featrues = value; }
        }
        /// <summary>
        /// The getter has no setter and returns a list created up front. protobuf-net appends
        /// decoded items into this same list, and callers add to it rather than replace it.
        /// </summary>
        private readonly List<int> _MagicProperty = new List<int>();
        /// <summary>
        /// Packed encoding writes all items as one length-delimited block of varints instead of one
        /// tag per item.
        /// </summary>
        [ProtoMember(4, Name = @"MagicProperty", DataFormat = DataFormat.TwosComplement, Options = MemberSerializationOptions.Packed)]
        public List<int> MagicProperty
        {
            get { return _MagicProperty; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// protobuf-net calls a method named ShouldSerialize plus the member name before writing
        /// that member, and skips the member when the method returns false.
        /// </summary>
        public bool ShouldSerializeExp()
        {
            return Serialize;
        }
        public bool ShouldSerializeFeatrues()
        {
            return Serialize;
        }
        public bool ShouldSerializeMagicProperty()
        {
            return Serialize;
        }


        /// <summary>
        /// Inverse of GetName: "Default" gives 0 and a digit string such as "042" gives 42. Any
        /// other non-numeric text makes int.Parse throw FormatException.
        /// </summary>
        public static int GetInt(string name)
        {
            if (name == "Default")
                return 0;
            else return int.Parse(name);
        }

        /// <summary>
        /// Text form of Name: 0 becomes "Default" and other values are left-padded with zeros to
        /// three digits. So 7 gives "007", 42 gives "042" and 123 is returned unpadded.
        /// </summary>
        public string GetName()
        {
            if (Name == 0)
                return "Default";
            else
            {
                string str = Name.ToString();
                return new string('0', 3 - str.Length) + str;
            }
        }

        /// <summary>
        /// Weapon number stored big-endian in SQRN[3] and SQRN[4], range 0 to 65535. Reading or
        /// writing it creates a zeroed five-byte SQRN if none exists, so a fresh weapon reads 0.
        /// </summary>
        public int Name
        {
            get
            {
                if (_SQRN == null)
                {
                    _SQRN = new byte[5];
                }
                return SQRN[3] * 256 + SQRN[4];
            }
            set
            {
                if (_SQRN == null)
                {
                    _SQRN = new byte[5];
                }
                // Splits the value into high and low bytes: 300 stores 1 and 44, and the getter
                // rebuilds 1 * 256 + 44 = 300. Values above 65535 lose their upper bits in the
                // byte cast.
                SQRN[3] = (byte)(value / 256);
                SQRN[4] = (byte)(value % 256);
            }

        }

        /// <summary>
        /// Single byte at SQRN[2]. The setter keeps only the low eight bits, so 257 is stored and
        /// read back as 1.
        /// </summary>
        public int Rank
        {
            get
            {
                if (_SQRN == null)
                {
                    _SQRN = new byte[5];
                }
                return SQRN[2];
            }
            set
            {
                if (_SQRN == null)
                {
                    _SQRN = new byte[5];
                }
                SQRN[2] = (byte)value;
            }
        }
        /// <summary>
        /// Same lazily allocating byte accessor as Rank, applied to SQRN[1].
        /// </summary>
        public int Quality
        {
            get
            {
                if (_SQRN == null)
                {
                    _SQRN = new byte[5];
                }
                return SQRN[1];
            }
            set
            {
                if (_SQRN == null)
                {
                    _SQRN = new byte[5];
                }
                SQRN[1] = (byte)value;
            }
        }
        /// <summary>
        /// Same pattern for SQRN[0]. All four accessors share one array, so setting Star leaves
        /// Name, Rank and Quality unchanged.
        /// </summary>
        public int Star
        {
            get
            {
                if (_SQRN == null)
                {
                    _SQRN = new byte[5];
                }
                return SQRN[0];
            }
            set
            {
                if (_SQRN == null)
                {
                    _SQRN = new byte[5];
                }
                SQRN[0] = (byte)value;
            }
        }

    }

    /// <summary>
    /// Match entry carrying a 64-bit OnlyCode, an int type and a network endpoint in the
    /// serializable IPEndPoint form of this namespace.
    /// </summary>
    [Serializable, ProtoContract(Name = @"HttpMatchInfo")]
    public class HttpMatchInfo : IExtensible
    {
        private IExtension extensionObject;
        public HttpMatchInfo() { }

        private long _OnlyCode = default(long);
        [ProtoMember(1, IsRequired = false, Name = @"OnlyCode", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(long))]
        public long OnlyCode
        {
            get { return _OnlyCode; }
            set { _OnlyCode = value; }
        }
        private int _type = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// Qualified as Proto.IPEndPoint to name the serializable contract below rather than
        /// System.Net.IPEndPoint, which the using directive also brings into scope.
        /// </summary>
        private Proto.IPEndPoint _IP = default(Proto.IPEndPoint);
        [ProtoMember(3, IsRequired = false, Name = @"IP", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(Proto.IPEndPoint))]
        public Proto.IPEndPoint IP
        {
            get { return _IP; }
            set { _IP = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Serializable copy of an endpoint, stored as address text plus port, with conversions to and
    /// from System.Net.IPEndPoint.
    /// </summary>
    [Serializable, ProtoContract(Name = @"IPEndPoint")]
    public class IPEndPoint : IExtensible
    {
        private IExtension extensionObject;
        public IPEndPoint() { }

        private string _Address = @"";
        [ProtoMember(1, IsRequired = false, Name = @"Address", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string Address
        {
            get { return _Address; }
            set { _Address = value; }
        }
        private int _Port = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"Port", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int Port
        {
            get { return _Port; }
            set { _Port = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public IPEndPoint(System.Net.IPEndPoint IPEP)
        {
            Address = IPEP.Address.ToString();
            Port = IPEP.Port;
        }
        /// <summary>
        /// Rebuilds a System.Net.IPEndPoint by parsing Address, and each call allocates a new
        /// endpoint. Text that IPAddress.Parse rejects makes it throw FormatException.
        /// </summary>
        public System.Net.IPEndPoint GetIPEP()
        {
            return new System.Net.IPEndPoint(System.Net.IPAddress.Parse(Address), Port);
        }
    }

    /// <summary>
    /// Loadout given entirely as strings (hero, skin, weapon, weaponSkin and tower), plus a
    /// repeated string list Pargs. Empty strings are omitted on the wire.
    /// </summary>
    [Serializable, ProtoContract(Name = @"HeroInfo")]
    public class HeroInfo : IExtensible
    {
        private IExtension extensionObject;
        public HeroInfo() { }

        private string _hero = @"";
        [ProtoMember(1, IsRequired = false, Name = @"hero", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string hero
        {
            get { return _hero; }
            set { _hero = value; }
        }
        private string _skin = @"";
        [ProtoMember(2, IsRequired = false, Name = @"skin", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string skin
        {
            get { return _skin; }
            set { _skin = value; }
        }
        private string _weapon = @"";
        [ProtoMember(3, IsRequired = false, Name = @"weapon", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string weapon
        {
            get { return _weapon; }
            set { _weapon = value; }
        }
        private string _weaponSkin = @"";
        [ProtoMember(4, IsRequired = false, Name = @"weaponSkin", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string weaponSkin
        {
            get { return _weaponSkin; }
            set { _weaponSkin = value; }
        }
        private string _tower = @"";
        [ProtoMember(5, IsRequired = false, Name = @"tower", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string tower
        {
            get { return _tower; }
            set { _tower = value; }
        }
        /// <summary>
        /// Repeated strings are written one tag per item. The property has only a getter, so
        /// deserialization appends into this same list.
        /// </summary>
        private readonly List<string> _Pargs = new List<string>();
        [ProtoMember(6, Name = @"Pargs", DataFormat = DataFormat.Default)]
        public List<string> Pargs
        {
            get { return _Pargs; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Numeric loadout with the same five slots as HeroInfo, without Pargs. Weapon is a 64-bit
    /// field while the others are 32-bit; all are varints that are omitted when zero.
    /// </summary>
    [Serializable, ProtoContract(Name = @"HeroZip")]
    public class HeroZip : IExtensible
    {
        private IExtension extensionObject;
        public HeroZip() { }

        private int _Hero = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"Hero", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int Hero
        {
            get { return _Hero; }
            set { _Hero = value; }
        }
        private int _Skin = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"Skin", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int Skin
        {
            get { return _Skin; }
            set { _Skin = value; }
        }
        private long _Weapon = default(long);
        [ProtoMember(3, IsRequired = false, Name = @"Weapon", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(long))]
        public long Weapon
        {
            get { return _Weapon; }
            set { _Weapon = value; }
        }
        private int _WeaponSkin = default(int);
        [ProtoMember(4, IsRequired = false, Name = @"WeaponSkin", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int WeaponSkin
        {
            get { return _WeaponSkin; }
            set { _WeaponSkin = value; }
        }
        private int _Tower = default(int);
        [ProtoMember(5, IsRequired = false, Name = @"Tower", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int Tower
        {
            get { return _Tower; }
            set { _Tower = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Message pairing a RoomID and a 64-bit Onlycode with a nested SyncInfo payload as field 3. A
    /// null Info is simply not written.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CtoS")]
    public class CtoS : IExtensible
    {
        private IExtension extensionObject;
        public CtoS() { }

        private int _RoomID = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"RoomID", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int RoomID
        {
            get { return _RoomID; }
            set { _RoomID = value; }
        }
        private long _Onlycode = default(long);
        [ProtoMember(2, IsRequired = false, Name = @"Onlycode", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(long))]
        public long Onlycode
        {
            get { return _Onlycode; }
            set { _Onlycode = value; }
        }
        private SyncInfo _Info = default(SyncInfo);
        [ProtoMember(3, IsRequired = false, Name = @"Info", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(SyncInfo))]
        public SyncInfo Info
        {
            get { return _Info; }
            set { _Info = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Message that can carry a payload (Index, Type, Bytes), acknowledgement data (BackIndex,
    /// Last32), or both. The index-like fields are NullInt objects rather than ints, so a missing
    /// value stays null after decoding instead of reading as zero, and IsACK depends on that.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Order")]
    public class Order : IExtensible
    {
        private IExtension extensionObject;
        public Order() { }

        private NullInt _Index = default(NullInt);
        [ProtoMember(1, IsRequired = false, Name = @"Index", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(NullInt))]
        public NullInt Index
        {
            get { return _Index; }
            set { _Index = value; }
        }
        private NullInt _BackIndex = default(NullInt);
        [ProtoMember(2, IsRequired = false, Name = @"BackIndex", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(NullInt))]
        public NullInt BackIndex
        {
            get { return _BackIndex; }
            set { _BackIndex = value; }
        }
        private NullInt _Last32 = default(NullInt);
        [ProtoMember(3, IsRequired = false, Name = @"Last32", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(NullInt))]
        public NullInt Last32
        {
            get { return _Last32; }
            set { _Last32 = value; }
        }
        private NullInt _Type = default(NullInt);
        [ProtoMember(4, IsRequired = false, Name = @"Type", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(NullInt))]
        public NullInt Type
        {
            get { return _Type; }
            set { _Type = value; }
        }
        private byte[] _Bytes = default(byte[]);
        [ProtoMember(5, IsRequired = false, Name = @"Bytes", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(byte[]))]
        public byte[] Bytes
        {
            get { return _Bytes; }
            set { _Bytes = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        /// <summary>
        /// Builds a pure acknowledgement: only BackIndex and Last32 are set, from ack.Current and
        /// ack.Last, so IsACK reports true.
        /// </summary>
        public Order(ACK ack)
        {
            BackIndex = new NullInt(ack.Current);
            Last32 = new NullInt(ack.Last);
        }

        /// <summary>
        /// Builds a payload order of kind O with the given bytes, optionally carrying an
        /// acknowledgement when ack is not null. Index is left null here.
        /// </summary>
        public Order(NullInt O, byte[] bytes, ACK ack = null)
        {
            Type = O; Bytes = bytes;
            if (ack != null)
            {
                BackIndex = new NullInt(ack.Current);
                Last32 = new NullInt(ack.Last);
            }

        }
        /// <summary>
        /// Copies Index, Type and Bytes into a new Order without BackIndex and Last32, so a
        /// different acknowledgement can then be attached with UpdateACK. The NullInt objects and
        /// the byte array are shared with the original, not cloned.
        /// </summary>
        public Order NewOrder()
        {
            return new Order { Index = Index, Type = Type, Bytes = Bytes };
        }
        /// <summary>
        /// True only for an order that holds acknowledgement data and nothing else. An order that
        /// also carries a payload, or that lacks Last32, returns false.
        /// </summary>
        public bool IsACK
        {
            get
            {
                return Index == null && BackIndex != null && Last32 != null && Type == null && Bytes == null;
            }
        }
        /// <summary>
        /// Replaces both acknowledgement fields with new NullInt objects built from the given ack,
        /// leaving the payload fields untouched.
        /// </summary>
        public void UpdateACK(ACK ack)
        {
            BackIndex = new NullInt(ack.Current);
            Last32 = new NullInt(ack.Last);
        }
        /// <summary>
        /// Cache for Back. It has no ProtoMember attribute, so it is never serialized.
        /// </summary>
        ACK Back_;

        /// <summary>
        /// On first read, converts BackIndex and Last32 into an ACK, stores it in Back_ and returns
        /// it; later reads return that same object. Returns null while no BackIndex is present.
        /// </summary>
        public ACK Back
        {
            get
            {
                if (Back_ != null)
                    return Back_;
                if (BackIndex != null)
                {
                    Back_ = new ACK
                    {
                        Current = BackIndex.Int,
                        Last = Last32.Int
                    };
                    return Back_;
                }
                else return null;
            }
        }
    }
    /// <summary>
    /// Batch of orders encoded as repeated field 1. An empty list writes nothing and decodes back
    /// to an empty list, not null.
    /// </summary>
    [Serializable, ProtoContract(Name = @"OrderList")]
    public class OrderList : IExtensible
    {
        private IExtension extensionObject;
        public OrderList() { }

        private readonly List<Order> _Orders = new List<Order>();
        [ProtoMember(1, Name = @"Orders", DataFormat = DataFormat.Default)]
        public List<Order> Orders
        {
            get { return _Orders; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Room booking that lists ServerMatchInfo entries together with a room Type, a Key and a
    /// BattleType.
    /// </summary>
    [Serializable, ProtoContract(Name = @"BookRoom")]
    public class BookRoom : IExtensible
    {
        private IExtension extensionObject;
        public BookRoom() { }

        private int _Type = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"Type", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int Type
        {
            get { return _Type; }
            set { _Type = value; }
        }
        private readonly List<ServerMatchInfo> _info = new List<ServerMatchInfo>();
        [ProtoMember(2, Name = @"info", DataFormat = DataFormat.Default)]
        public List<ServerMatchInfo> info
        {
            get { return _info; }
        }
        private int _Key = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"Key", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int Key
        {
            get { return _Key; }
            set { _Key = value; }
        }
        private int _BattleType = default(int);
        [ProtoMember(4, IsRequired = false, Name = @"BattleType", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int BattleType
        {
            get { return _BattleType; }
            set { _BattleType = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        /// <summary>
        /// Expects a non-empty list, since it reads info[0]. BattleType is 2 when the first entry
        /// holds exactly three Heros and 1 for any other count, for example a single hero. Key
        /// takes the hash argument as given.
        /// </summary>
        public BookRoom(List<ServerMatchInfo> list, int type,int hash)
        {
            Type = type;
            info.AddRange(list);
            if (info[0].Heros.Count == 3)
            {
                 BattleType = 2;
            }
            else
            {
                 BattleType = 1;
            }
            Key = hash;
        }
    }

    /// <summary>
    /// A code plus an opaque byte payload. Its field numbers and types match MtoR_Code, so the
    /// encoded bytes of one decode as the other.
    /// </summary>
    [Serializable, ProtoContract(Name = @"RtoM_Code")]
    public class RtoM_Code : IExtensible
    {
        private IExtension extensionObject;
        public RtoM_Code() { }

        private int _Code = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"Code", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int Code
        {
            get { return _Code; }
            set { _Code = value; }
        }
        private byte[] _Bytes = default(byte[]);
        [ProtoMember(2, IsRequired = false, Name = @"Bytes", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(byte[]))]
        public byte[] Bytes
        {
            get { return _Bytes; }
            set { _Bytes = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Same two-field layout as RtoM_Code, with an added constructor that sets both fields at once.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MtoR_Code")]
    public class MtoR_Code : IExtensible
    {
        private IExtension extensionObject;
        public MtoR_Code() { }

        private int _Code = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"Code", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int Code
        {
            get { return _Code; }
            set { _Code = value; }
        }
        private byte[] _Bytes = default(byte[]);
        [ProtoMember(2, IsRequired = false, Name = @"Bytes", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(byte[]))]
        public byte[] Bytes
        {
            get { return _Bytes; }
            set { _Bytes = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public MtoR_Code(int code, byte[] bys)
        {
            Code = code;
            Bytes = bys;
        }
    }

    /// <summary>
    /// String and int pair. The constructor takes the int first, although Str is field 1 on the
    /// wire.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Pair")]
    public class Pair : IExtensible
    {
        private IExtension extensionObject;
        public Pair() { }

        private string _Str = @"";
        [ProtoMember(1, IsRequired = false, Name = @"Str", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string Str
        {
            get { return _Str; }
            set { _Str = value; }
        }
        private int _Int = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"Int", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int Int
        {
            get { return _Int; }
            set { _Int = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public Pair(int intt, string str)
        {
            Int = intt;
            Str = str;
        }
    }

    /// <summary>
    /// Same shape as Pair, but with a 64-bit number in field 2.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LongPair")]
    public class LongPair : IExtensible
    {
        private IExtension extensionObject;
        public LongPair() { }

        private string _Str = @"";
        [ProtoMember(1, IsRequired = false, Name = @"Str", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string Str
        {
            get { return _Str; }
            set { _Str = value; }
        }
        private long _Long = default(long);
        [ProtoMember(2, IsRequired = false, Name = @"Long", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(long))]
        public long Long
        {
            get { return _Long; }
            set { _Long = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public LongPair(long lon, string str)
        {
            Long = lon;
            Str = str;
        }
    }

    /// <summary>
    /// Holds a long in field 1 and an int in field 2. The constructor takes them in the reverse
    /// order, int first.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Nums")]
    public class Nums : IExtensible
    {
        private IExtension extensionObject;
        public Nums() { }

        private long _Lon = default(long);
        [ProtoMember(1, IsRequired = false, Name = @"Lon", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(long))]
        public long Lon
        {
            get { return _Lon; }
            set { _Lon = value; }
        }
        private int _Int = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"Int", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int Int
        {
            get { return _Int; }
            set { _Int = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        public Nums(int intt, long lon)
        {
            Int = intt;
            Lon = lon;
        }
    }

    /// <summary>
    /// Registration message of three strings: Name, Password and Region. Each is omitted on the
    /// wire while empty, and an absent field decodes back as an empty string because of the field
    /// initializers, not as null.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ServerRegist")]
    public class ServerRegist : IExtensible
    {
        private IExtension extensionObject;
        public ServerRegist() { }

        private string _Name = @"";
        [ProtoMember(1, IsRequired = false, Name = @"Name", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        private string _Password = @"";
        [ProtoMember(2, IsRequired = false, Name = @"Password", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }
        private string _Region = "";
        [ProtoMember(3, IsRequired = false, Name = @"Region", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string Region
        {
            get { return _Region; }
            set { _Region = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
