/*
 * Defines the protobuf-net message contracts for a request-code enum, a request message, an aim
 * message and a large aggregate record that mixes scalars with nested sub-messages. Each optional
 * scalar has a nullable backing field, so null means never assigned. The public getter turns that
 * null back into zero, the enum value 0 or an empty string, so callers reading the property cannot
 * tell unset from zero. Repeated fields start as empty lists, and nested messages are plain
 * auto-properties that stay null until assigned. Every class keeps a lazily created extension
 * object, where the library can hold fields whose numbers the contract does not declare.
 */
namespace DataServerMessage {
    public enum WeaponRequestCode {

        /// <summary>
        /// The Value in each ProtoEnum attribute is the number sent on the wire, so members can be
        /// renamed without breaking peers but must not be renumbered. Value 0 is also what
        /// WeaponRequest.Code returns while it is unset, because its getter casts 0 to this enum.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"Nomal", Value=0)]
        Nomal = 0,

        [global::ProtoBuf.ProtoEnum(Name=@"More", Value=1)]
        More = 1,

        [global::ProtoBuf.ProtoEnum(Name=@"Block", Value=2)]
        Block = 2,

        [global::ProtoBuf.ProtoEnum(Name=@"Useless", Value=3)]
        Useless = 3,
    }
}

namespace DataServerMessage {

    [global::ProtoBuf.ProtoContract()]
    public partial class WeaponRequest : global::ProtoBuf.IExtensible {

        /// <summary>
        /// Field 1 is the only member marked required, which makes protobuf-net write it even when
        /// it holds 0. Until it is assigned, the getter returns the enum value 0, Nomal.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public DataServerMessage.WeaponRequestCode Code {
            get { return _Code ?? ((DataServerMessage.WeaponRequestCode)0); }
            set { _Code = value; }
        }
        /// <summary>
        /// Null here means Code was never assigned. The property hides this, so the only way to see
        /// the difference is through this field.
        /// </summary>
        private DataServerMessage.WeaponRequestCode? _Code;

        /// <summary>
        /// TwosComplement selects plain varint encoding. A negative Target therefore costs ten
        /// bytes on the wire, because the sign extends through all 64 bits.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Target", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long Target {
            get { return _Target ?? default(long); }
            set { _Target = value; }
        }
        private long? _Target;

        /// <summary>
        /// This field is not marked packed, so on write each element gets its own field-3 header.
        /// The reading code in this document also accepts the packed form.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"Values", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public System.Collections.Generic.List<long> Values {
            get { return _Values; }
            set { _Values = value; }
        }
        /// <summary>
        /// The list starts empty rather than null, so a new instance can be appended to at once.
        /// The setter can still replace it with null.
        /// </summary>
        private System.Collections.Generic.List<long> _Values = new System.Collections.Generic.List<long>();

        /// <summary>
        /// When Hero is unset, the getter casts 0 to HeroType. Way below follows the same rule with
        /// UpWay.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Hero", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public DataServerMessage.HeroType Hero {
            get { return _Hero ?? ((DataServerMessage.HeroType)0); }
            set { _Hero = value; }
        }
        private DataServerMessage.HeroType? _Hero;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Way", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public DataServerMessage.UpWay Way {
            get { return _Way ?? ((DataServerMessage.UpWay)0); }
            set { _Way = value; }
        }
        private DataServerMessage.UpWay? _Way;

        /// <summary>
        /// Both GoodID and UseNum return 0 when unset, which is the same value they return when
        /// explicitly set to 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"GoodID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int GoodID {
            get { return _GoodID ?? default(int); }
            set { _GoodID = value; }
        }
        private int? _GoodID;

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"UseNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int UseNum {
            get { return _UseNum ?? default(int); }
            set { _UseNum = value; }
        }
        private int? _UseNum;

        /// <summary>
        /// UseGoods and UseNums are separate lists. Nothing in this class keeps their lengths equal
        /// or pairs their elements.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, Name=@"UseGoods", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public System.Collections.Generic.List<int> UseGoods {
            get { return _UseGoods; }
            set { _UseGoods = value; }
        }
        private System.Collections.Generic.List<int> _UseGoods = new System.Collections.Generic.List<int>();

        [global::ProtoBuf.ProtoMember(9, Name=@"UseNums", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public System.Collections.Generic.List<int> UseNums {
            get { return _UseNums; }
            set { _UseNums = value; }
        }
        private System.Collections.Generic.List<int> _UseNums = new System.Collections.Generic.List<int>();
        /// <summary>
        /// The extension object holds data for unknown field numbers. It is created by
        /// Extensible.GetExtensionObject only when createIfMissing is true and is otherwise left
        /// null.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// This is an explicit interface implementation, so it is reachable only through an
        /// IExtensible reference and is not part of the class's public surface.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

namespace Proto {

    [global::ProtoBuf.ProtoContract()]
    public partial class Aim : global::ProtoBuf.IExtensible {

        /// <summary>
        /// A byte array is already a reference type, so null marks it as unset and no nullable
        /// wrapper is needed. The getter returns null rather than an empty array.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"AimStart", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] AimStart {
            get { return _AimStart; }
            set { _AimStart = value; }
        }
        private byte[] _AimStart;

        /// <summary>
        /// DefaultValue(0) tells protobuf-net that 0 is the default, so 0 is left off the wire and
        /// reads back as 0 through the getter.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"AimLineParam", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int AimLineParam {
            get { return _AimLineParam ?? default(int); }
            set { _AimLineParam = value; }
        }
        private int? _AimLineParam;
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

namespace Proto {

    [global::ProtoBuf.ProtoContract()]
    public partial class AllInfo : global::ProtoBuf.IExtensible {

        /// <summary>
        /// The getter returns "" when unset. Together with DefaultValue(""), this means an empty
        /// string and a missing value look the same to readers.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"OnlyCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string OnlyCode {
            get { return _OnlyCode ?? ""; }
            set { _OnlyCode = value; }
        }
        private string _OnlyCode;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ID {
            get { return _ID ?? default(int); }
            set { _ID = value; }
        }
        private int? _ID;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Name {
            get { return _Name ?? ""; }
            set { _Name = value; }
        }
        private string _Name;

        /// <summary>
        /// The lowercase name isban is also the wire name given in the attribute, so renaming the
        /// property alone leaves the contract unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"isban", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int isban {
            get { return _isban ?? default(int); }
            set { _isban = value; }
        }
        private int? _isban;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"GoldCoin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int GoldCoin {
            get { return _GoldCoin ?? default(int); }
            set { _GoldCoin = value; }
        }
        private int? _GoldCoin;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"Honor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Honor {
            get { return _Honor ?? default(int); }
            set { _Honor = value; }
        }
        private int? _Honor;

        /// <summary>
        /// Nested messages have no nullable wrapper or fallback, so each of these properties reads
        /// as null until it is assigned or read from the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"Own", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Proto.PlayerOwn Own { get; set; }

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"Statistics", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Proto.HeroDic Statistics { get; set; }

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"Unlocked_Achievements", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Proto.Unlocked_Achievements Unlocked_Achievements { get; set; }

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"Unlocked_Towers", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Proto.Unlocked_Towers Unlocked_Towers { get; set; }

        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"Unlocked_Title", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Proto.Unlocked_Title Unlocked_Title { get; set; }

        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"Last30usedHero", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Proto.Last30usedHero Last30usedHero { get; set; }

        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"HeroConfig", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Proto.HeroConfig HeroConfig { get; set; }

        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"FightConfig", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Proto.FightConfig FightConfig { get; set; }

        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Proto.Title title { get; set; }

        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"Pve", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Proto.PVEMessage Pve { get; set; }

        /// <summary>
        /// ADWatch reads as 0 when unset.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"ADWatch", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ADWatch {
            get { return _ADWatch ?? default(int); }
            set { _ADWatch = value; }
        }
        private int? _ADWatch;

        /// <summary>
        /// This 64-bit value uses the same varint encoding as the int fields. DefaultValue lets
        /// protobuf-net skip it when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"LastHttpOperateTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long LastHttpOperateTime {
            get { return _LastHttpOperateTime ?? default(long); }
            set { _LastHttpOperateTime = value; }
        }
        private long? _LastHttpOperateTime;

        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"LastShopFlushedTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long LastShopFlushedTime {
            get { return _LastShopFlushedTime ?? default(long); }
            set { _LastShopFlushedTime = value; }
        }
        private long? _LastShopFlushedTime;

        /// <summary>
        /// Shoplist and blist are nested messages at fields 20 and 21. Both stay null unless
        /// present on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"Shoplist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Proto.Shop Shoplist { get; set; }

        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"blist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Proto.BoxList blist { get; set; }
        /// <summary>
        /// This slot is filled lazily, like the extension objects of the other contracts.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
