/*
 * Declares the protobuf-net message contracts that make up one player's stored record, with
 * AllInfo as the root and each numbered member holding a scalar or a nested message. Maps are
 * carried in two shapes. HeroDic, KindDic and TypeDic are lists of key/value entry objects chained
 * into a three-level lookup. OwnDic, HeroConfigDic, TechnologysDic and ShopDic are pairs of
 * parallel key and value lists matched by index. Every class implements IExtensible, so fields
 * with tag numbers a class does not declare are kept and written back on re-serialization instead
 * of being dropped. The classes only hold data, and encoding, decoding and any lookup are left to
 * protobuf-net and to callers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace Proto
{

    /// <summary>
    /// Holds two int members at tags 1 and 2. As with every int and long in this file,
    /// TwosComplement selects plain varint encoding. Small positive values take one or two bytes,
    /// while any negative value takes ten.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Wrath")]
    public class Wrath : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Stores fields read from the wire whose tag numbers this class does not declare. It stays
        /// null until protobuf-net asks for it with createIfMissing set, and its content is emitted
        /// again on serialization, so data from a newer sender survives a read-modify-write round
        /// trip.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        
        /// <summary>
        /// The field starts at default(int), the same value as the DefaultValue attribute below.
        /// protobuf-net omits a member equal to its declared default, so a stored 0 is never
        /// written and reads back as 0 only because the field already starts there.
        /// </summary>
        private int _CurrentTime = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"CurrentTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int CurrentTime
        {
            get { return _CurrentTime; }
            set { _CurrentTime = value; }
        }
        private int _Current = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"Current", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Current
        {
            get { return _Current; }
            set { _Current = value; }
        }
        /// <summary>
        /// Explicit interface implementation that hands the field to Extensible.GetExtensionObject
        /// by ref, so the helper can create and assign the store on first need. When
        /// createIfMissing is false and nothing has been stored, the result is null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }


    /// <summary>
    /// 用于经常性变动数据的类
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"HeroDic")]
    public class HeroDic : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Outer level of a three-level map. Each entry pairs an int key with a KindDic, whose
        /// entries pair keys with a TypeDic, whose entries finally hold int values. For example,
        /// HeroDic key 3 → KindDic key 1 → TypeDic key 7 with value 42 records 42 under the path
        /// (3, 1, 7). Nothing prevents duplicate keys, and a lookup has to scan the list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<DicEntry> _Dic = new global::System.Collections.Generic.List<DicEntry>();

        /// <summary>
        /// Has no setter, because protobuf-net fills the list that already exists. Deserializing
        /// into an instance whose list already has entries therefore appends the decoded entries
        /// after them rather than replacing them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"Dic", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<DicEntry> Dic
        {
            get { return _Dic; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// Nested inside HeroDic so it stays a separate C# type from the KindDic and TypeDic
        /// entries that share the contract name "DicEntry". The declaring list's C# type decides
        /// which of the three layouts is used.
        /// </summary>
        [global::System.Serializable,
         global::ProtoBuf.ProtoContract(Name = @"DicEntry")]
        public class DicEntry : global::ProtoBuf.IExtensible
        {
            private global::ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// A key of 0 equals the declared default and is left out of the encoded entry, yet it
            /// still reads back as 0. Zero is therefore a usable key.
            /// </summary>
            private int _key = default(int);

            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"key",
                 DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int key
            {
                get { return _key; }
                set { _key = value; }
            }

            /// <summary>
            /// A null value is not written, and an entry read without tag 2 keeps value as null.
            /// Code walking from HeroDic down to TypeDic must check each entry's value before
            /// descending.
            /// </summary>
            private KindDic _value = null;

            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"value",
                 DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public KindDic value
            {
                get { return _value; }
                set { _value = value; }
            }

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

    }

    /// <summary>
    /// 用于存储种类类型的字典
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"KindDic")]
    public class KindDic : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Middle level of the map that HeroDic starts. Each entry's key selects a TypeDic, and the
        /// same append-on-deserialize and no-duplicate-check rules as HeroDic apply.
        /// </summary>
        private readonly global::System.Collections.Generic.List<DicEntry> _Dic = new global::System.Collections.Generic.List<DicEntry>();

        [global::ProtoBuf.ProtoMember(1, Name = @"Dic", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<DicEntry> Dic
        {
            get { return _Dic; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        [global::System.Serializable,
         global::ProtoBuf.ProtoContract(Name = @"DicEntry")]
        public class DicEntry : global::ProtoBuf.IExtensible
        {
            private global::ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// Key of the middle level. Like every defaulted int here, it is written only when it
            /// is non-zero.
            /// </summary>
            private int _key = default(int);

            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"key",
                 DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int key
            {
                get { return _key; }
                set { _key = value; }
            }

            /// <summary>
            /// Leads to the innermost level. A missing or null value means the path stops here,
            /// with no int values below this key.
            /// </summary>
            private TypeDic _value = null;

            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"value",
                 DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public TypeDic value
            {
                get { return _value; }
                set { _value = value; }
            }

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

    }

    /// <summary>
    /// 用于存储类型类型的字
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TypeDic")]
    public class TypeDic : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Innermost level, where each entry maps an int key straight to an int value rather than
        /// to another message.
        /// </summary>
        private readonly global::System.Collections.Generic.List<DicEntry> _Dic = new global::System.Collections.Generic.List<DicEntry>();

        [global::ProtoBuf.ProtoMember(1, Name = @"Dic", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<DicEntry> Dic
        {
            get { return _Dic; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        [global::System.Serializable,
         global::ProtoBuf.ProtoContract(Name = @"DicEntry")]
        public class DicEntry : global::ProtoBuf.IExtensible
        {
            private global::ProtoBuf.IExtension extensionObject;
            private int _key = default(int);

            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"key",
                 DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int key
            {
                get { return _key; }
                set { _key = value; }
            }

            /// <summary>
            /// A value of 0 is omitted, so an entry with key 5 and value 0 encodes only its key. An
            /// entry with both key and value 0 encodes as an empty message, but it still counts as
            /// a list element, because each element is written under its own tag and length prefix.
            /// </summary>
            private int _value = default(int);

            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"value",
                 DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int value
            {
                get { return _value; }
                set { _value = value; }
            }

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

    }
}
namespace Proto
{

    /// <summary>
    /// Root record. Tags 1–21 are the wire identity of its members, so renaming a property leaves
    /// stored bytes readable. Changing or reusing a tag number makes older data decode into the
    /// wrong member, or into the extension store.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"AllInfo")]
    public class AllInfo : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// String member at tag 1, encoded as length-prefixed UTF-8. A value equal to the declared
        /// default is left out, as with the other defaulted members.
        /// </summary>
        private string _OnlyCode = "";

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"OnlyCode",
             DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string OnlyCode
        {
            get { return _OnlyCode; }
            set { _OnlyCode = value; }
        }

        /// <summary>
        /// Plain varint int at tag 2, omitted when it equals its default of 0.
        /// </summary>
        private int _ID = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"ID",
             DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        /// <summary>
        /// String at tag 3. It follows the same default-omission rule as the tag 1 string.
        /// </summary>
        private string _Name = "";

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"Name",
             DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        /// <summary>
        /// Declared as an int, not a bool, so any value round-trips unchanged. Only 0 is omitted as
        /// the default.
        /// </summary>
        private int _isban = default(int);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"isban",
             DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int isban
        {
            get { return _isban; }
            set { _isban = value; }
        }

        /// <summary>
        /// GoldCoin and Honor below are independent ints. Nothing in this class bounds them or
        /// keeps them non-negative, and negative values are encoded in ten bytes.
        /// </summary>
        private int _GoldCoin = default(int);

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"GoldCoin",
             DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int GoldCoin
        {
            get { return _GoldCoin; }
            set { _GoldCoin = value; }
        }

        private int _Honor = default(int);

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"Honor",
             DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Honor
        {
            get { return _Honor; }
            set { _Honor = value; }
        }

        /// <summary>
        /// Nested message members start as null and are never created automatically. Reading code
        /// must check each level, for example both Own and Own.Own, before use. When a message
        /// field appears more than once in the input, protobuf-net merges the occurrences into one
        /// object.
        /// </summary>
        private PlayerOwn _Own = null;

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"Own",
             DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PlayerOwn Own
        {
            get { return _Own; }
            set { _Own = value; }
        }

        /// <summary>
        /// Holds the three-level HeroDic map. A null value here means no statistics at all, which
        /// is different from an empty HeroDic whose Dic list has no entries.
        /// </summary>
        private HeroDic _Statistics = null;

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"Statistics",
             DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public HeroDic Statistics
        {
            get { return _Statistics; }
            set { _Statistics = value; }
        }

        /// <summary>
        /// Tags 9, 10 and 11 hold the achievement, tower and title unlock lists, each wrapped in
        /// its own message. A null wrapper and an empty wrapper both encode with no elements, but
        /// only the null one is left out entirely.
        /// </summary>
        private Unlocked_Achievements _Unlocked_Achievements = null;

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"Unlocked_Achievements",
             DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Unlocked_Achievements Unlocked_Achievements
        {
            get { return _Unlocked_Achievements; }
            set { _Unlocked_Achievements = value; }
        }

        private Unlocked_Towers _Unlocked_Towers = null;

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"Unlocked_Towers",
             DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Unlocked_Towers Unlocked_Towers
        {
            get { return _Unlocked_Towers; }
            set { _Unlocked_Towers = value; }
        }

        private Unlocked_Title _Unlocked_Title = null;

        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"Unlocked_Title",
             DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Unlocked_Title Unlocked_Title
        {
            get { return _Unlocked_Title; }
            set { _Unlocked_Title = value; }
        }

        /// <summary>
        /// Nothing in this class or in Last30usedHero limits the number of stored elements. Any cap
        /// on the list has to be applied by the code that fills it.
        /// </summary>
        private Last30usedHero _Last30usedHero = null;

        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"Last30usedHero",
             DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Last30usedHero Last30usedHero
        {
            get { return _Last30usedHero; }
            set { _Last30usedHero = value; }
        }

        /// <summary>
        /// HeroConfig adds one wrapping level, so the hero map is reached through
        /// HeroConfig.Config.
        /// </summary>
        private HeroConfig _HeroConfig = null;

        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"HeroConfig",
             DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public HeroConfig HeroConfig
        {
            get { return _HeroConfig; }
            set { _HeroConfig = value; }
        }

        private FightConfig _FightConfig = null;

        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"FightConfig",
             DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public FightConfig FightConfig
        {
            get { return _FightConfig; }
            set { _FightConfig = value; }
        }

        /// <summary>
        /// Note the lowercase property name. The Title message it holds also has a member named
        /// title, so the stored int is reached as title.title.
        /// </summary>
        private Title _title = null;

        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"title",
             DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Title title
        {
            get { return _title; }
            set { _title = value; }
        }

        private PVEMessage _Pve = null;

        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"Pve",
             DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PVEMessage Pve
        {
            get { return _Pve; }
            set { _Pve = value; }
        }

        /// <summary>
        /// Plain varint int at tag 17 with default 0. It is written only when non-zero.
        /// </summary>
        private int _ADWatch = default(int);

        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"ADWatch",
             DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ADWatch
        {
            get { return _ADWatch; }
            set { _ADWatch = value; }
        }

        /// <summary>
        /// Long varint at tag 18. The code fixes no unit or epoch for this value, so the code that
        /// writes it and the code that compares against it must agree on one.
        /// </summary>
        private long _LastHttpOperateTime = default(long);

        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"LastHttpOperateTime",
             DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long LastHttpOperateTime
        {
            get { return _LastHttpOperateTime; }
            set { _LastHttpOperateTime = value; }
        }

        /// <summary>
        /// Timestamp-style long at tag 19. It follows the same rule as tag 18: nothing here defines
        /// its unit, and 0 is omitted as the default.
        /// </summary>
        private long _LastShopFlushedTime = default(long);

        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"LastShopFlushedTime",
             DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long LastShopFlushedTime
        {
            get { return _LastShopFlushedTime; }
            set { _LastShopFlushedTime = value; }
        }

        /// <summary>
        /// Holds the shop pages through Shop, which can carry several ShopDic maps.
        /// </summary>
        private Shop _Shoplist = null;

        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"Shoplist",
             DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Shop Shoplist
        {
            get { return _Shoplist; }
            set { _Shoplist = value; }
        }

        /// <summary>
        /// Message member at tag 21 that starts as null. Its layout is defined by the BoxList
        /// contract.
        /// </summary>
        private BoxList _blist = null;

        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"blist",
             DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public BoxList blist
        {
            get { return _blist; }
            set { _blist = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

namespace Proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PlayerOwn")]
    public class PlayerOwn : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Wraps a single OwnDic at tag 1, so the owned map sits at AllInfo.Own.Own. Either
        /// reference can be null after decoding.
        /// </summary>
        private OwnDic _Own = null;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"Own", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public OwnDic Own
        {
            get { return _Own; }
            set { _Own = value; }
        }


        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"OwnDic")]
    public class OwnDic : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// One half of a map stored as two parallel lists: OwnKeys[i] belongs to OwnValues[i]. For
        /// example, keys [5, 9] with values [A, B] mean 5→A and 9→B. The lists are encoded as
        /// separate repeated fields and paired only by position. Protobuf keeps element order, but
        /// nothing here checks that both lists have the same length.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _OwnKeys =
            new global::System.Collections.Generic.List<int>();

        /// <summary>
        /// Not packed, so each key carries its own tag byte followed by its varint. Adding the
        /// Packed option would change the written bytes, though protobuf-net readers accept either
        /// form for repeated scalars.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"OwnKeys", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> OwnKeys
        {
            get { return _OwnKeys; }
        }

        /// <summary>
        /// Values matched to OwnKeys by index. Inserting or removing an item in one list without
        /// the other shifts every later pairing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RoleInfo> _OwnValues =
            new global::System.Collections.Generic.List<RoleInfo>();

        [global::ProtoBuf.ProtoMember(2, Name = @"OwnValues", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RoleInfo> OwnValues
        {
            get { return _OwnValues; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable,
     global::ProtoBuf.ProtoContract(Name = @"Unlocked_Achievements")]
    public class Unlocked_Achievements : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Packed, so the whole list is written as one length-delimited block of varints. For [1,
        /// 2, 300], the packed form takes 6 bytes (tag, length 4, then 1 + 1 + 2) against 7 bytes
        /// unpacked (three tags plus 1 + 1 + 2). An empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _Achieve =
            new global::System.Collections.Generic.List<int>();

        [global::ProtoBuf.ProtoMember(1, Name = @"Achieve",
             DataFormat = global::ProtoBuf.DataFormat.TwosComplement,
             Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
        public global::System.Collections.Generic.List<int> Achieve
        {
            get { return _Achieve; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable,
     global::ProtoBuf.ProtoContract(Name = @"Unlocked_Towers")]
    public class Unlocked_Towers : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Packed int list with the same encoding as Achieve. Repeated or unsorted ids are stored
        /// exactly as given.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _Towers =
            new global::System.Collections.Generic.List<int>();

        [global::ProtoBuf.ProtoMember(1, Name = @"Towers",
             DataFormat = global::ProtoBuf.DataFormat.TwosComplement,
             Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
        public global::System.Collections.Generic.List<int> Towers
        {
            get { return _Towers; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable,
     global::ProtoBuf.ProtoContract(Name = @"Unlocked_Title")]
    public class Unlocked_Title : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Packed int list, encoded the same way as the other two unlock lists.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _Titles =
            new global::System.Collections.Generic.List<int>();

        [global::ProtoBuf.ProtoMember(1, Name = @"Titles",
             DataFormat = global::ProtoBuf.DataFormat.TwosComplement,
             Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
        public global::System.Collections.Generic.List<int> Titles
        {
            get { return _Titles; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable,
     global::ProtoBuf.ProtoContract(Name = @"Last30usedHero")]
    public class Last30usedHero : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Unpacked repeated int, so each element is written with its own tag. Element order is
        /// preserved on the wire.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _List =
            new global::System.Collections.Generic.List<int>();

        [global::ProtoBuf.ProtoMember(1, Name = @"List", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> List
        {
            get { return _List; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable,
     global::ProtoBuf.ProtoContract(Name = @"HeroConfig")]
    public class HeroConfig : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Null until assigned, like the other nested messages. An absent tag 1 leaves it null
        /// after decoding.
        /// </summary>
        private HeroConfigDic _Config = null;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"Config",
             DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public HeroConfigDic Config
        {
            get { return _Config; }
            set { _Config = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable,
     global::ProtoBuf.ProtoContract(Name = @"HeroConfigDic")]
    public class HeroConfigDic : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Keys paired by index with HeroConfigValues in the same parallel-list layout as OwnDic,
        /// and unpacked like OwnKeys. Mismatched lengths are not detected here.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _HeroConfigKeys =
            new global::System.Collections.Generic.List<int>();

        [global::ProtoBuf.ProtoMember(1, Name = @"HeroConfigKeys",
             DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> HeroConfigKeys
        {
            get { return _HeroConfigKeys; }
        }

        /// <summary>
        /// HeroZip values, matched to HeroConfigKeys by position.
        /// </summary>
        private readonly global::System.Collections.Generic.List<HeroZip> _HeroConfigValues =
            new global::System.Collections.Generic.List<HeroZip>();

        [global::ProtoBuf.ProtoMember(2, Name = @"HeroConfigValues", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<HeroZip> HeroConfigValues
        {
            get { return _HeroConfigValues; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable,
     global::ProtoBuf.ProtoContract(Name = @"FightConfig")]
    public class FightConfig : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Unpacked repeated int list at tag 1 of FightConfig. It is read and written in list
        /// order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _List =
            new global::System.Collections.Generic.List<int>();

        [global::ProtoBuf.ProtoMember(1, Name = @"List", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> List
        {
            get { return _List; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [global::System.Serializable,
     global::ProtoBuf.ProtoContract(Name = @"Title")]
    public class Title : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Int at tag 1 of Title, omitted when 0.
        /// </summary>
        private int _title = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"title",
             DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int title
        {
            get { return _title; }
            set { _title = value; }
        }

        /// <summary>
        /// Unpacked repeated int list. Despite the flag-like name, its elements are ordinary ints
        /// with no relation to the title value that this code enforces.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _isRandom =
            new global::System.Collections.Generic.List<int>();

        [global::ProtoBuf.ProtoMember(2, Name = @"isRandom",
             DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> isRandom
        {
            get { return _isRandom; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

namespace Proto
{
    [global::System.Serializable,
     global::ProtoBuf.ProtoContract(Name = @"PVEMessage")]
    public class PVEMessage : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Engery and Max_Engery at tags 1 and 4 are stored independently. Nothing here keeps
        /// Engery at or below Max_Engery.
        /// </summary>
        private int _Engery = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"Engery",
             DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Engery
        {
            get { return _Engery; }
            set { _Engery = value; }
        }

        /// <summary>
        /// Parallel-list map of technologies. A null value here is different from an empty
        /// TechnologysDic.
        /// </summary>
        private TechnologysDic _Technologys = null;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"Technologys",
             DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public TechnologysDic Technologys
        {
            get { return _Technologys; }
            set { _Technologys = value; }
        }

        /// <summary>
        /// Int at tag 3, omitted when 0.
        /// </summary>
        private int _Target_Level = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"Target_Level",
             DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Target_Level
        {
            get { return _Target_Level; }
            set { _Target_Level = value; }
        }

        private int _Max_Engery = default(int);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"Max_Engery",
             DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Max_Engery
        {
            get { return _Max_Engery; }
            set { _Max_Engery = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// 科技信息字典，Key为科技ID，Value为Technology类
    /// </summary>
    [global::System.Serializable,
     global::ProtoBuf.ProtoContract(Name = @"TechnologysDic")]
    public class TechnologysDic : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Packed keys paired by index with TechnologyValues. Each Technology also carries its own
        /// ID, and nothing in this code keeps a key equal to the ID of the value at the same
        /// position.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _TechnologysKeys =
            new global::System.Collections.Generic.List<int>();

        [global::ProtoBuf.ProtoMember(1, Name = @"TechnologysKeys",
             DataFormat = global::ProtoBuf.DataFormat.TwosComplement,
             Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
        public global::System.Collections.Generic.List<int> TechnologysKeys
        {
            get { return _TechnologysKeys; }
        }

        /// <summary>
        /// Technology messages matched to TechnologysKeys by position. They are not packed, since
        /// packing applies only to scalar lists.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Technology> _TechnologyValues =
            new global::System.Collections.Generic.List<Technology>();

        [global::ProtoBuf.ProtoMember(2, Name = @"TechnologyValues",
             DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Technology> TechnologyValues
        {
            get { return _TechnologyValues; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// 科技信息
    /// </summary>
    [global::System.Serializable,
     global::ProtoBuf.ProtoContract(Name = @"Technology")]
    public class Technology : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// ID and Level below are both plain varint ints omitted at 0. A Technology with ID 0 and
        /// Level 0 therefore encodes as an empty message.
        /// </summary>
        private int _ID = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ID",
             DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        private int _Level = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"Level",
             DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

namespace Proto
{
    /// <summary>
    /// 商店信息
    /// </summary>
    [global::System.Serializable,
     global::ProtoBuf.ProtoContract(Name = @"Shop")]
    public class Shop : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// A shop is a list of ShopDic maps rather than a single map, so one Shop can carry several
        /// independent key/page tables in list order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ShopDic> _ShopMap =
            new global::System.Collections.Generic.List<ShopDic>();

        [global::ProtoBuf.ProtoMember(1, Name = @"ShopMap", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ShopDic> ShopMap
        {
            get { return _ShopMap; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// 商店信息字典
    /// </summary>
    [global::System.Serializable,
     global::ProtoBuf.ProtoContract(Name = @"ShopDic")]
    public class ShopDic : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Packed keys paired by position with ShopValue. For example, keys [1, 2] with pages [P,
        /// Q] map 1→P and 2→Q, and lengths are not checked.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _ShopKey =
            new global::System.Collections.Generic.List<int>();

        [global::ProtoBuf.ProtoMember(1, Name = @"ShopKey",
             DataFormat = global::ProtoBuf.DataFormat.TwosComplement,
             Options = global::ProtoBuf.MemberSerializationOptions.Packed)]
        public global::System.Collections.Generic.List<int> ShopKey
        {
            get { return _ShopKey; }
        }

        /// <summary>
        /// Shop_Page messages matched to ShopKey by index. Like the other value lists, it is
        /// appended to when decoding into an existing ShopDic.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Shop_Page> _ShopValue =
            new global::System.Collections.Generic.List<Shop_Page>();

        [global::ProtoBuf.ProtoMember(2, Name = @"ShopValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Shop_Page> ShopValue
        {
            get { return _ShopValue; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
