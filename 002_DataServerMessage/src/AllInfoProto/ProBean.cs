/*
 * Declares protobuf-net message contracts and enums for shop pages and items, weapons, hero
 * settings, unlocked ID lists, technology sets and a request envelope that carries a code plus raw
 * bytes. Each class binds its properties to numbered protobuf tags, and the nested Entry classes
 * put a key at tag 1 and a value at tag 2, so a list of them has the wire layout of a protobuf
 * map. The types nest by composition: Shop holds entries whose value is a Shop_Page, which holds
 * ShopThing items, so serializing the outer object writes the whole tree. Every class keeps an
 * extension object so that tags it does not know survive a read followed by a write.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace AllInfoProto
{
    /// <summary>
    /// Holds int-to-int pairs as a list of entries; the bytes match a protobuf map with int32 keys
    /// and values at field 1, but decoding here yields a list that keeps duplicate keys in arrival
    /// order rather than one value per key.
    /// </summary>
    [ProtoContract(Name = @"Statistic_2")]
    [Serializable]
    public class Statistic_2 : IExtensible
    {
        /// <summary>
        /// Stores any tags read from the wire that match no member; Extensible.GetExtensionObject
        /// creates it only when asked with createIfMissing true, and writing the object back emits
        /// those tags again.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Readonly and exposed only through a getter, so the list is never null and protobuf-net
        /// fills it by adding entries; callers add to it or clear it instead of assigning a new
        /// list.
        /// </summary>
        private readonly List<Statistic_2.Index2Entry> _index_2 = new List<Statistic_2.Index2Entry>();
        [ProtoContract(Name = @"Index2Entry")]
        [Serializable]
        public class Index2Entry : IExtensible
        {
            private IExtension extensionObject;

            private int _key;
            /// <summary>
            /// With IsRequired false and a DefaultValue of 0, protobuf-net leaves key out of the
            /// output when it is 0, and a reader that finds no tag 1 keeps the field at 0, so a
            /// zero key and an absent key decode the same.
            /// </summary>
            [ProtoMember(1, IsRequired = false, Name = @"key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int key
            {
                get { return _key; }
                set { _key = value; }
            }
            private int _value;
            /// <summary>
            /// TwosComplement writes the int as a plain varint: 5 takes one byte, but -1 is
            /// sign-extended to 64 bits and takes ten bytes, so negative values are the costliest
            /// to send.
            /// </summary>
            [ProtoMember(2, IsRequired = false, Name = @"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int value
            {
                get { return _value; }
                set { _value = value; }
            }
            /// <summary>
            /// Implemented explicitly, so the extension store is reachable only through the
            /// IExtensible interface and not as a public member of the class.
            /// </summary>
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// Not packed: each entry is written as its own length-delimited record that repeats tag 1,
        /// which is the form map entries take on the wire.
        /// </summary>
        [ProtoMember(1, Name = @"index_2", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Statistic_2.Index2Entry> index_2
        {
            get { return _index_2; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = @"Title")]
    [Serializable]
    public class Title : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// Readonly backing list, never null; decoded IDs are added to it, so decoding into an
        /// object that already holds IDs appends rather than replaces.
        /// </summary>
        private readonly List<int> _Titlebean = new List<int>();
        /// <summary>
        /// Packed writes all IDs under one tag as a single length-delimited run of varints; for IDs
        /// 3, 7 and 200 that is one tag, a length of 4, then one byte, one byte and two bytes.
        /// </summary>
        [ProtoMember(1, Name = @"Titlebean", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = MemberSerializationOptions.Packed)]
        public List<int> Titlebean
        {
            get { return _Titlebean; }
        }

        private int _IsRandom;
        /// <summary>
        /// IsRandom is an int rather than a bool, and like the other int fields a value of 0 is not
        /// written.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"IsRandom", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int IsRandom
        {
            get { return _IsRandom; }
            set { _IsRandom = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [ProtoContract(Name = @"ShopThing")]
    [Serializable]
    public class ShopThing : IExtensible
    {
        private IExtension extensionObject;

        private int _ID;
        [ProtoMember(1, IsRequired = false, Name = @"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        /// <summary>
        /// The initializer and the DefaultValue attribute must name the same member: the writer
        /// skips Kind when it equals PROP, and a reader that finds no tag 2 keeps this initial
        /// value. If the initializer were BOX while the attribute stayed PROP, a PROP item would be
        /// sent without tag 2 and come back as BOX.
        /// </summary>
        private PropKind _Kind = PropKind.PROP;
        /// <summary>
        /// An enum travels as its numeric value in a varint, so the numbers in PropKind, not the
        /// member names, are what both ends must agree on.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"Kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(PropKind.PROP)]
        public PropKind Kind
        {
            get { return _Kind; }
            set { _Kind = value; }
        }
        private int _Probability;
        /// <summary>
        /// No range check is made here; any int, negative or above 100, is stored and sent as is.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"Probability", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Probability
        {
            get { return _Probability; }
            set { _Probability = value; }
        }
        private int _Num;
        /// <summary>
        /// Num has the same rules as the other int fields: no range check, and 0 is not written.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"Num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Num
        {
            get { return _Num; }
            set { _Num = value; }
        }
        private int _Price;
        /// <summary>
        /// Price is not validated by this class; a negative price is a valid tenth-byte varint on
        /// the wire.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"Price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Price
        {
            get { return _Price; }
            set { _Price = value; }
        }
        /// <summary>
        /// Same pairing as Kind: a Page of SHOP is left off on write and restored by this
        /// initializer on read. The namespace-qualified name points at the enum type rather than at
        /// the property that shares its name.
        /// </summary>
        private Page _Page = AllInfoProto.Page.SHOP;
        [ProtoMember(6, IsRequired = false, Name = @"Page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(AllInfoProto.Page.SHOP)]
        public Page Page
        {
            get { return _Page; }
            set { _Page = value; }
        }
        private byte[] _Value;
        /// <summary>
        /// Carried as opaque bytes under tag 7; a null array is not written, and nothing in this
        /// class reads or checks the contents.
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name = @"Value", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] Value
        {
            get { return _Value; }
            set { _Value = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Keys Shop_Page values by int using the map-entry layout, so one message can carry several
    /// pages, each under its own int key.
    /// </summary>
    [ProtoContract(Name = @"Shop")]
    [Serializable]
    public class Shop : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// Readonly list of key and page pairs; protobuf-net appends decoded entries here, and
        /// nothing stops two entries sharing a key.
        /// </summary>
        private readonly List<Shop.ShopsEntry> _Shops = new List<Shop.ShopsEntry>();
        [ProtoContract(Name = @"ShopsEntry")]
        [Serializable]
        public class ShopsEntry : IExtensible
        {
            private IExtension extensionObject;

            private int _key;
            [ProtoMember(1, IsRequired = false, Name = @"key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int key
            {
                get { return _key; }
                set { _key = value; }
            }
            /// <summary>
            /// Starts as null, and a null page is not written, so a decoded entry can have a key
            /// but no page; code walking Shops should check value before using it.
            /// </summary>
            private Shop_Page _value = null;
            /// <summary>
            /// The page is written as a nested length-delimited message under tag 2, so its size is
            /// counted before it is sent.
            /// </summary>
            [ProtoMember(2, IsRequired = false, Name = @"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public Shop_Page value
            {
                get { return _value; }
                set { _value = value; }
            }
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        [ProtoMember(1, Name = @"Shops", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Shop.ShopsEntry> Shops
        {
            get { return _Shops; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A flat list of ShopThing; PropList reuses the same item type, so a change to any ShopThing
    /// tag changes both messages.
    /// </summary>
    [ProtoContract(Name = @"Shop_Page")]
    [Serializable]
    public class Shop_Page : IExtensible
    {
        private IExtension extensionObject;
        private readonly List<ShopThing> _thing = new List<ShopThing>();
        [ProtoMember(1, Name = @"thing", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ShopThing> thing
        {
            get { return _thing; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A pair of int fields, ID at tag 1 and Level at tag 2; each is left out of the output when it
    /// is 0.
    /// </summary>
    [ProtoContract(Name = @"Technology")]
    [Serializable]
    public class Technology : IExtensible
    {
        private IExtension extensionObject;

        private int _ID;
        [ProtoMember(1, IsRequired = false, Name = @"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private int _Level;
        [ProtoMember(2, IsRequired = false, Name = @"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Packed list of int IDs; the list keeps order and duplicates, and no uniqueness is enforced
    /// by this type.
    /// </summary>
    [ProtoContract(Name = @"Unlocked_Achievements")]
    [Serializable]
    public class Unlocked_Achievements : IExtensible
    {
        private IExtension extensionObject;
        private readonly List<int> _Achieves = new List<int>();
        [ProtoMember(1, Name = @"Achieves", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = MemberSerializationOptions.Packed)]
        public List<int> Achieves
        {
            get { return _Achieves; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same shape as Unlocked_Achievements: one packed int list at tag 1 that keeps order and
    /// duplicates.
    /// </summary>
    [ProtoContract(Name = @"Unlocked_Towers")]
    [Serializable]
    public class Unlocked_Towers : IExtensible
    {
        private IExtension extensionObject;
        private readonly List<int> _Towers = new List<int>();
        [ProtoMember(1, Name = @"Towers", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = MemberSerializationOptions.Packed)]
        public List<int> Towers
        {
            get { return _Towers; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same shape again: a packed int list at tag 1 with no check for repeated IDs.
    /// </summary>
    [ProtoContract(Name = @"Unlocked_Title")]
    [Serializable]
    public class Unlocked_Title : IExtensible
    {
        private IExtension extensionObject;
        private readonly List<int> _Titles = new List<int>();
        [ProtoMember(1, Name = @"Titles", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = MemberSerializationOptions.Packed)]
        public List<int> Titles
        {
            get { return _Titles; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Describes one weapon by scalar fields, a packed list of ints and an opaque byte array; each
    /// scalar is omitted when it equals its default.
    /// </summary>
    [ProtoContract(Name = @"Weapon")]
    [Serializable]
    public class Weapon : IExtensible
    {
        private IExtension extensionObject;

        private long _Key;
        /// <summary>
        /// Key is a 64-bit value, the same width as HeroConfig.CurrentWeapon; as a varint it takes
        /// up to ten bytes, and 0 is not written.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"Key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long Key
        {
            get { return _Key; }
            set { _Key = value; }
        }
        private int _Name;
        /// <summary>
        /// Name is an int, so it is written as a varint rather than as a string.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"Name", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        /// <summary>
        /// Initializer and DefaultValue both name Sniper, value 0, so a Sniper weapon is sent
        /// without tag 3 and decodes back to Sniper.
        /// </summary>
        private HeroType _Hero = HeroType.Sniper;
        [ProtoMember(3, IsRequired = false, Name = @"Hero", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(HeroType.Sniper)]
        public HeroType Hero
        {
            get { return _Hero; }
            set { _Hero = value; }
        }
        private int _Quality;
        [ProtoMember(4, IsRequired = false, Name = @"Quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Quality
        {
            get { return _Quality; }
            set { _Quality = value; }
        }
        private int _Rank;
        /// <summary>
        /// Rank, like Quality, Exp and Star, is an unchecked int that is left out when 0.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"Rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Rank
        {
            get { return _Rank; }
            set { _Rank = value; }
        }
        private int _Exp;
        [ProtoMember(6, IsRequired = false, Name = @"Exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Exp
        {
            get { return _Exp; }
            set { _Exp = value; }
        }
        private int _Star;
        [ProtoMember(7, IsRequired = false, Name = @"Star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Star
        {
            get { return _Star; }
            set { _Star = value; }
        }
        private readonly List<int> _MagicProperty = new List<int>();
        /// <summary>
        /// Packed int list at tag 8; decoding into an existing Weapon appends to whatever
        /// properties the list already holds.
        /// </summary>
        [ProtoMember(8, Name = @"MagicProperty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = MemberSerializationOptions.Packed)]
        public List<int> MagicProperty
        {
            get { return _MagicProperty; }
        }

        private byte[] _Featrues;
        /// <summary>
        /// Opaque bytes under tag 9; null is not written and this class never interprets the array.
        /// </summary>
        [ProtoMember(9, IsRequired = false, Name = @"Featrues", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] Featrues
        {
            get { return _Featrues; }
            set { _Featrues = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A standalone list of ShopThing items at tag 1, with the same per-item rules as Shop_Page.
    /// </summary>
    [ProtoContract(Name = @"PropList")]
    [Serializable]
    public class PropList : IExtensible
    {
        private IExtension extensionObject;
        private readonly List<ShopThing> _things = new List<ShopThing>();
        [ProtoMember(1, Name = @"things", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ShopThing> things
        {
            get { return _things; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Quality levels numbered 0 to 2; 0 is the value a missing field decodes to wherever this enum
    /// is used with a zero default.
    /// </summary>
    [ProtoContract(Name = @"BoxQuality")]
    public enum BoxQuality
    {

        [ProtoEnum(Name = @"GENERAL", Value = 0)]
        GENERAL = 0,

        [ProtoEnum(Name = @"EXCELLENT", Value = 1)]
        EXCELLENT = 1,

        [ProtoEnum(Name = @"PREFECT", Value = 2)]
        PREFECT = 2,
    }

    /// <summary>
    /// Numbered 0 to 13 without gaps; messages carry these numbers, so a new member needs a new
    /// number rather than a reused one.
    /// </summary>
    [ProtoContract(Name = @"BoxStyle")]
    public enum BoxStyle
    {

        [ProtoEnum(Name = @"Free_box", Value = 0)]
        Free_box = 0,

        [ProtoEnum(Name = @"Win_box", Value = 1)]
        Win_box = 1,

        [ProtoEnum(Name = @"Fight_Sbox", Value = 2)]
        Fight_Sbox = 2,

        [ProtoEnum(Name = @"Fight_Mbox", Value = 3)]
        Fight_Mbox = 3,

        [ProtoEnum(Name = @"Fight_Lbox", Value = 4)]
        Fight_Lbox = 4,

        [ProtoEnum(Name = @"Weapon_box", Value = 5)]
        Weapon_box = 5,

        [ProtoEnum(Name = @"MagicItem_box", Value = 6)]
        MagicItem_box = 6,

        [ProtoEnum(Name = @"Skin_box", Value = 7)]
        Skin_box = 7,

        [ProtoEnum(Name = @"Random_box", Value = 8)]
        Random_box = 8,

        [ProtoEnum(Name = @"Shop_Sbox", Value = 9)]
        Shop_Sbox = 9,

        [ProtoEnum(Name = @"Shop_Mbox", Value = 10)]
        Shop_Mbox = 10,

        [ProtoEnum(Name = @"Shop_Lbox", Value = 11)]
        Shop_Lbox = 11,

        [ProtoEnum(Name = @"Shop_XLbox", Value = 12)]
        Shop_XLbox = 12,

        [ProtoEnum(Name = @"Fame_box", Value = 13)]
        Fame_box = 13,
    }

    /// <summary>
    /// Numbered 0 to 9; 0 is the default of Weapon.Hero, so the first member is the one value never
    /// written for that field.
    /// </summary>
    [ProtoContract(Name = @"HeroType")]
    public enum HeroType
    {

        [ProtoEnum(Name = @"Sniper", Value = 0)]
        Sniper = 0,

        [ProtoEnum(Name = @"Revolver", Value = 1)]
        Revolver = 1,

        [ProtoEnum(Name = @"Bazooka", Value = 2)]
        Bazooka = 2,

        [ProtoEnum(Name = @"Ninjia", Value = 3)]
        Ninjia = 3,

        [ProtoEnum(Name = @"Firemagic", Value = 4)]
        Firemagic = 4,

        [ProtoEnum(Name = @"Bowman", Value = 5)]
        Bowman = 5,

        [ProtoEnum(Name = @"Police", Value = 6)]
        Police = 6,

        [ProtoEnum(Name = @"Blackman", Value = 7)]
        Blackman = 7,

        [ProtoEnum(Name = @"Clown", Value = 8)]
        Clown = 8,

        [ProtoEnum(Name = @"Qigong", Value = 9)]
        Qigong = 9,
    }

    /// <summary>
    /// An envelope: Code says what kind of request it is, and bys holds the payload as raw bytes.
    /// Nothing in these types ties a code to a payload type, so the same bytes mean different
    /// things under different codes.
    /// </summary>
    [ProtoContract(Name = @"LogicRequest")]
    [Serializable]
    public class LogicRequest : IExtensible
    {
        private IExtension extensionObject;

        /// <summary>
        /// Logic_Default is 0 and is not written, so a request whose bytes lack tag 1 decodes as
        /// Logic_Default.
        /// </summary>
        private LogicRequestCode _Code = LogicRequestCode.Logic_Default;
        [ProtoMember(1, IsRequired = false, Name = @"Code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(LogicRequestCode.Logic_Default)]
        public LogicRequestCode Code
        {
            get { return _Code; }
            set { _Code = value; }
        }
        private byte[] _bys;
        /// <summary>
        /// A null payload is left out of the output and a reader that finds no tag 2 leaves bys
        /// null, so consumers must handle a request with no payload.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"bys", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] bys
        {
            get { return _bys; }
            set { _bys = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Maps int keys to HeroTechnologys values with the map-entry layout, one entry per key as
    /// sent.
    /// </summary>
    [ProtoContract(Name = @"Technologys")]
    [Serializable]
    public class Technologys : IExtensible
    {
        private IExtension extensionObject;
        private readonly List<Technologys.TechnologysEntry> _technologys = new List<Technologys.TechnologysEntry>();
        [ProtoContract(Name = @"TechnologysEntry")]
        [Serializable]
        public class TechnologysEntry : IExtensible
        {
            private IExtension extensionObject;

            private int _key;
            [ProtoMember(1, IsRequired = false, Name = @"key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int key
            {
                get { return _key; }
                set { _key = value; }
            }
            /// <summary>
            /// Null by default and not written while null, so a decoded entry may carry a key
            /// without a value.
            /// </summary>
            private HeroTechnologys _value = null;
            [ProtoMember(2, IsRequired = false, Name = @"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public HeroTechnologys value
            {
                get { return _value; }
                set { _value = value; }
            }
            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        [ProtoMember(1, Name = @"technologys", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Technologys.TechnologysEntry> technologys
        {
            get { return _technologys; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single packed list of int IDs at tag 1, used as the value type of Technologys entries.
    /// </summary>
    [ProtoContract(Name = @"HeroTechnologys")]
    [Serializable]
    public class HeroTechnologys : IExtensible
    {
        private IExtension extensionObject;
        private readonly List<int> _ID = new List<int>();
        [ProtoMember(1, Name = @"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = MemberSerializationOptions.Packed)]
        public List<int> ID
        {
            get { return _ID; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Numbered 0 to 3; SHOP is 0 and is the default of ShopThing.Page, so it is the one page value
    /// not written for that field.
    /// </summary>
    [ProtoContract(Name = @"Page")]
    public enum Page
    {

        [ProtoEnum(Name = @"SHOP", Value = 0)]
        SHOP = 0,

        [ProtoEnum(Name = @"SUPPLYPAGE", Value = 1)]
        SUPPLYPAGE = 1,

        [ProtoEnum(Name = @"GOLDCOINPAGE", Value = 2)]
        GOLDCOINPAGE = 2,

        [ProtoEnum(Name = @"PAYPAGE", Value = 3)]
        PAYPAGE = 3,
    }

    /// <summary>
    /// Numbered 0 to 17 without gaps; PROP is 0 and is the default of ShopThing.Kind.
    /// </summary>
    [ProtoContract(Name = @"PropKind")]
    public enum PropKind
    {

        [ProtoEnum(Name = @"PROP", Value = 0)]
        PROP = 0,

        [ProtoEnum(Name = @"FAME", Value = 1)]
        FAME = 1,

        [ProtoEnum(Name = @"BOX", Value = 2)]
        BOX = 2,

        [ProtoEnum(Name = @"HERO", Value = 3)]
        HERO = 3,

        [ProtoEnum(Name = @"TOWER", Value = 4)]
        TOWER = 4,

        [ProtoEnum(Name = @"SUPPLY", Value = 5)]
        SUPPLY = 5,

        [ProtoEnum(Name = @"COLORING", Value = 6)]
        COLORING = 6,

        [ProtoEnum(Name = @"SKIN", Value = 7)]
        SKIN = 7,

        [ProtoEnum(Name = @"WEAPON", Value = 8)]
        WEAPON = 8,

        [ProtoEnum(Name = @"TITLE", Value = 9)]
        TITLE = 9,

        [ProtoEnum(Name = @"SHOPLIST", Value = 10)]
        SHOPLIST = 10,

        [ProtoEnum(Name = @"GOLDCOIN", Value = 11)]
        GOLDCOIN = 11,

        [ProtoEnum(Name = @"AD", Value = 12)]
        AD = 12,

        [ProtoEnum(Name = @"HONOR", Value = 13)]
        HONOR = 13,

        [ProtoEnum(Name = @"SUPPLY_BOX", Value = 14)]
        SUPPLY_BOX = 14,

        [ProtoEnum(Name = @"TALENT", Value = 15)]
        TALENT = 15,

        [ProtoEnum(Name = @"ENERGY", Value = 16)]
        ENERGY = 16,

        [ProtoEnum(Name = @"RUBY", Value = 17)]
        RUBY = 17,
    }

    /// <summary>
    /// Codes run 0 to 7 and then jump to 200, leaving 8 to 199 free; the varint of 200 takes two
    /// bytes while 0 to 127 take one.
    /// </summary>
    [ProtoContract(Name = @"LogicRequestCode")]
    public enum LogicRequestCode
    {

        [ProtoEnum(Name = @"Logic_Default", Value = 0)]
        Logic_Default = 0,

        [ProtoEnum(Name = @"Logic_Name", Value = 1)]
        Logic_Name = 1,

        [ProtoEnum(Name = @"Logic_ReName", Value = 2)]
        Logic_ReName = 2,

        [ProtoEnum(Name = @"Logic_FightConfig", Value = 3)]
        Logic_FightConfig = 3,

        [ProtoEnum(Name = @"Logic_HeroConfig", Value = 4)]
        Logic_HeroConfig = 4,

        [ProtoEnum(Name = @"Logic_UnlockHero", Value = 5)]
        Logic_UnlockHero = 5,

        [ProtoEnum(Name = @"Logic_TitleChange", Value = 6)]
        Logic_TitleChange = 6,

        [ProtoEnum(Name = @"Logic_RankList", Value = 7)]
        Logic_RankList = 7,

        /// <summary>
        /// Because 200 is not 0, a sync request always writes tag 1 on the wire.
        /// </summary>
        [ProtoEnum(Name = @"Logic_SyncInfo", Value = 200)]
        Logic_SyncInfo = 200,
    }

    /// <summary>
    /// A list of HeroConfig records, each written as its own nested message under tag 1.
    /// </summary>
    [ProtoContract(Name = @"HerosConfig")]
    [Serializable]
    public class HerosConfig : IExtensible
    {
        private IExtension extensionObject;
        private readonly List<HeroConfig> _heros = new List<HeroConfig>();
        [ProtoMember(1, Name = @"heros", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<HeroConfig> heros
        {
            get { return _heros; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Per-hero settings: an ID, a skin number and a 64-bit weapon value; each is left out of the
    /// output when 0.
    /// </summary>
    [ProtoContract(Name = @"HeroConfig")]
    [Serializable]
    public class HeroConfig : IExtensible
    {
        private IExtension extensionObject;

        private int _ID;
        [ProtoMember(1, IsRequired = false, Name = @"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private int _CurrentSkin;
        /// <summary>
        /// CurrentSkin of 0 is not written, so a reader cannot tell skin 0 from a message that
        /// never set it.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"CurrentSkin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int CurrentSkin
        {
            get { return _CurrentSkin; }
            set { _CurrentSkin = value; }
        }
        private long _CurrentWeapon;
        /// <summary>
        /// Same 64-bit width as Weapon.Key; a varint of up to ten bytes, omitted when 0.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"CurrentWeapon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long CurrentWeapon
        {
            get { return _CurrentWeapon; }
            set { _CurrentWeapon = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
