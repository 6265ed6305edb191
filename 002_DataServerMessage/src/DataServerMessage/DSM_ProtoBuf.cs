/*
 * Defines protobuf-net message types: a fight setup, a shop of pages of items, a list of boxes, a
 * role with its weapons, each weapon's features and values, and a three-level integer index. Each
 * class pairs private fields with properties whose ProtoMember tag numbers set the wire format, so
 * the data moves in and out only through a protobuf-net serializer. Map-like data is held as lists
 * of nested Entry classes with the key at tag 1 and the value at tag 2, the layout protobuf uses
 * for map fields. Every class keeps an extension object, so fields it does not declare survive a
 * read followed by a write.
 */
namespace DataServerMessage
{
    [global::System.Serializable,global::ProtoBuf.ProtoContract(Name=@"FightConfig")]
    public partial class FightConfig : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// A repeated field with no Packed option: each HeroType is written as its own tag-1
        /// varint. When reading, protobuf-net appends to this existing list. That is why the list
        /// is readonly and has only a getter, and why reading into an instance that already holds
        /// heroes adds to them rather than replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<HeroType> _ProtoList = new global::System.Collections.Generic.List<HeroType>();
        [global::ProtoBuf.ProtoMember(1, Name=@"ProtoList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<HeroType> ProtoList
        {
            get { return _ProtoList; }
        }

        /// <summary>
        /// With IsRequired=false and DefaultValue(0), a Tower of 0 is not written at all. A reader
        /// that finds no tag 2 keeps this initializer. The initializer and the DefaultValue must
        /// stay equal, or an omitted field would decode to a different number than was set.
        /// </summary>
        private int _Tower = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Tower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Tower
        {
            get { return _Tower; }
            set { _Tower = value; }
        }
        /// <summary>
        /// Stores fields read from the wire whose tags this class does not declare, so a later
        /// serialization writes them back out instead of dropping them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The explicit interface implementation keeps this off the public members. protobuf-net
        /// calls it. With createIfMissing false it returns the current object, which may be null,
        /// without allocating one.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Shop")]
    public partial class Shop : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// The shop's map from an int to a Shop_Page, held as a list of key/value entries. Nothing
        /// here merges or rejects duplicate keys, so two entries with key 5 both survive decoding.
        /// A lookup has to scan the list and decide which one counts.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Shop.ProtoShopMapEntry> _ProtoShopMap = new global::System.Collections.Generic.List<Shop.ProtoShopMapEntry>();
        [global::ProtoBuf.ProtoMember(1, Name=@"ProtoShopMap", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Shop.ProtoShopMapEntry> ProtoShopMap
        {
            get { return _ProtoShopMap; }
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoShopMapEntry")]
        public partial class ProtoShopMapEntry : global::ProtoBuf.IExtensible
        {

            /// <summary>
            /// The key shares the omitted default of 0, so an entry keyed 0 writes only its value
            /// on the wire, and the reader still gets 0.
            /// </summary>
            private int _key = default(int);
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int key
            {
                get { return _key; }
                set { _key = value; }
            }

            /// <summary>
            /// An entry decoded without tag 2 leaves value null, so code walking ProtoShopMap must
            /// check for null before reading the page's items.
            /// </summary>
            private Shop_Page _value = null;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue((string)null)]
            public Shop_Page value
            {
                get { return _value; }
                set { _value = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable,global::ProtoBuf.ProtoContractAttribute(Name=@"BoxList")]
    public partial class BoxList : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Each Box is written under tag 1 as a length-delimited submessage, in list order.
        /// Decoding appends them in the same order, so indexes into ProtoBoxs match between writer
        /// and reader.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Box> _ProtoBoxs = new global::System.Collections.Generic.List<Box>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"ProtoBoxs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Box> ProtoBoxs
        {
            get { return _ProtoBoxs; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Box")]
    public partial class Box : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// FREEBOX is both the initializer and the DefaultValue. A FREEBOX box therefore writes no
        /// tag 1 and still reads back as FREEBOX. Changing only one of the two would silently turn
        /// omitted styles into another value.
        /// </summary>
        private BoxStyle _Style = BoxStyle.FREEBOX;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Style", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(BoxStyle.FREEBOX)]
        public BoxStyle Style
        {
            get { return _Style; }
            set { _Style = value; }
        }

        /// <summary>
        /// A 64-bit varint under TwosComplement: 0 is omitted, small positive values take a few
        /// bytes, and any negative value takes the full ten bytes.
        /// </summary>
        private long _StartTime = default(long);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"StartTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long StartTime
        {
            get { return _StartTime; }
            set { _StartTime = value; }
        }

        private int _BoxLevel = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"BoxLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int BoxLevel
        {
            get { return _BoxLevel; }
            set { _BoxLevel = value; }
        }

        private int _Cost = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Cost
        {
            get { return _Cost; }
            set { _Cost = value; }
        }

        /// <summary>
        /// Zero is the omitted default here too, so on the wire a Box whose BoxID is 0 cannot be
        /// told apart from one whose id was never set.
        /// </summary>
        private int _BoxID = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"BoxID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int BoxID
        {
            get { return _BoxID; }
            set { _BoxID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Shop_Page")]
    public partial class Shop_Page : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// The only field of a page: its items in order, each a length-delimited ShopThing under
        /// tag 1. A page with no items serializes to zero bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ShopThing> _Protopage = new global::System.Collections.Generic.List<ShopThing>();
        [global::ProtoBuf.ProtoMember(1, Name=@"Protopage", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ShopThing> Protopage
        {
            get { return _Protopage; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ShopThing")]
    public partial class ShopThing : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// The initializer and DefaultValue agree, so an untouched ProtoID is skipped when writing
        /// and comes back unchanged when reading.
        /// </summary>
        private string _ProtoID = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ProtoID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string ProtoID
        {
            get { return _ProtoID; }
            set { _ProtoID = value; }
        }

        /// <summary>
        /// Tag 7 although declared second. The tag number, not the member's position, identifies
        /// the field on the wire. Moving members around is harmless, but renumbering breaks data
        /// already encoded. A null array writes nothing, and the reader keeps the null initializer.
        /// </summary>
        private byte[] _ProtoValue = null;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"ProtoValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public byte[] ProtoValue
        {
            get { return _ProtoValue; }
            set { _ProtoValue = value; }
        }

        /// <summary>
        /// PROP is the default in both places, so an item of kind PROP writes no tag 2 and still
        /// decodes as PROP.
        /// </summary>
        private PropKind _ProtoKind = PropKind.PROP;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ProtoKind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(PropKind.PROP)]
        public PropKind ProtoKind
        {
            get { return _ProtoKind; }
            set { _ProtoKind = value; }
        }

        /// <summary>
        /// A plain int with no range check here. Negative values are accepted and, under
        /// TwosComplement, cost ten bytes each.
        /// </summary>
        private int _ProtoProbability = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ProtoProbability", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ProtoProbability
        {
            get { return _ProtoProbability; }
            set { _ProtoProbability = value; }
        }

        private int _ProtoNum = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ProtoNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ProtoNum
        {
            get { return _ProtoNum; }
            set { _ProtoNum = value; }
        }

        private int _ProtoPrice = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"ProtoPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ProtoPrice
        {
            get { return _ProtoPrice; }
            set { _ProtoPrice = value; }
        }
        /// <summary>
        /// Page.SHOP is both the initializer and the DefaultValue, so only items on another page
        /// carry tag 6 on the wire.
        /// </summary>
        private Page _ProtoPage = Page.SHOP;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"ProtoPage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(Page.SHOP)]
        public Page ProtoPage
        {
            get { return _ProtoPage; }
            set { _ProtoPage = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"RoleInfo")]
    public partial class RoleInfo : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Sniper is the default in both the initializer and DefaultValue, so a role for that hero
        /// writes no tag 1 and still decodes as Sniper.
        /// </summary>
        private HeroType _ProtoID = HeroType.Sniper;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"ProtoID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(HeroType.Sniper)]
        public HeroType ProtoID
        {
            get { return _ProtoID; }
            set { _ProtoID = value; }
        }

        private int _ProtoCurrentSkin = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"ProtoCurrentSkin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ProtoCurrentSkin
        {
            get { return _ProtoCurrentSkin; }
            set { _ProtoCurrentSkin = value; }
        }

        private long _ProtoCurrentWeapon = default(long);
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"ProtoCurrentWeapon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long ProtoCurrentWeapon
        {
            get { return _ProtoCurrentWeapon; }
            set { _ProtoCurrentWeapon = value; }
        }

        /// <summary>
        /// Packed writes all skin ints as one length-delimited block under tag 4, so ten values
        /// cost one tag and one length instead of ten tags. Weapon.ProtoMagicProperty is not
        /// packed, so the two int lists encode the same numbers differently. Protobuf readers
        /// accept both forms for repeated scalars.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _ProtoSkinInfo = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMemberAttribute(4, Name=@"ProtoSkinInfo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options=global::ProtoBuf.MemberSerializationOptions.Packed)]
        public global::System.Collections.Generic.List<int> ProtoSkinInfo
        {
            get { return _ProtoSkinInfo; }
        }

        private bool _ProtoisLock = false;
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"ProtoisLock", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool ProtoisLock
        {
            get { return _ProtoisLock; }
            set { _ProtoisLock = value; }
        }

        /// <summary>
        /// A map from a long key to a Weapon, stored as key/value entries like the shop map.
        /// Duplicate keys are not checked here either.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RoleInfo.ProtoWeaponInfoEntry> _ProtoWeaponInfo = new global::System.Collections.Generic.List<RoleInfo.ProtoWeaponInfoEntry>();
        [global::ProtoBuf.ProtoMemberAttribute(6, Name=@"ProtoWeaponInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RoleInfo.ProtoWeaponInfoEntry> ProtoWeaponInfo
        {
            get { return _ProtoWeaponInfo; }
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoWeaponInfoEntry")]
        public partial class ProtoWeaponInfoEntry : global::ProtoBuf.IExtensible
        {

            /// <summary>
            /// A long key written as a varint at tag 1. A key of 0 is omitted and reads back as 0.
            /// </summary>
            private long _key = default(long);
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(long))]
            public long key
            {
                get { return _key; }
                set { _key = value; }
            }

            /// <summary>
            /// Left null when tag 2 is absent, so a weapon entry can decode with a key but no
            /// Weapon.
            /// </summary>
            private Weapon _value = null;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue((string)null)]
            public Weapon value
            {
                get { return _value; }
                set { _value = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Weapon")]
    public partial class Weapon : global::ProtoBuf.IExtensible
    {

        private long _ProtoKey = default(long);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ProtoKey", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long ProtoKey
        {
            get { return _ProtoKey; }
            set { _ProtoKey = value; }
        }

        private long _ProtoName = default(long);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ProtoName", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long ProtoName
        {
            get { return _ProtoName; }
            set { _ProtoName = value; }
        }

        private HeroType _ProtoHero = HeroType.Sniper;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ProtoHero", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(HeroType.Sniper)]
        public HeroType ProtoHero
        {
            get { return _ProtoHero; }
            set { _ProtoHero = value; }
        }

        /// <summary>
        /// Tags in Weapon run 1, 2, 3, 7, 6, 5, 4, 9, 8 in declaration order. protobuf-net writes
        /// fields by ascending tag, so Quality comes out before Rank, Exp and Star regardless of
        /// where they sit in the class.
        /// </summary>
        private int _ProtoStar = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"ProtoStar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ProtoStar
        {
            get { return _ProtoStar; }
            set { _ProtoStar = value; }
        }

        private int _ProtoExp = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"ProtoExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ProtoExp
        {
            get { return _ProtoExp; }
            set { _ProtoExp = value; }
        }

        private int _ProtoRank = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"ProtoRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ProtoRank
        {
            get { return _ProtoRank; }
            set { _ProtoRank = value; }
        }

        private int _ProtoQuality = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ProtoQuality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ProtoQuality
        {
            get { return _ProtoQuality; }
            set { _ProtoQuality = value; }
        }

        /// <summary>
        /// Each Featrue is a length-delimited submessage at tag 9, decoded back in list order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Featrue> _ProtoFeatrues = new global::System.Collections.Generic.List<Featrue>();
        [global::ProtoBuf.ProtoMember(9, Name=@"ProtoFeatrues", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Featrue> ProtoFeatrues
        {
            get { return _ProtoFeatrues; }
        }

        /// <summary>
        /// Not packed, so each int is written as its own tag-8 varint. Adding the Packed option
        /// would change the bytes written for this list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _ProtoMagicProperty = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(8, Name=@"ProtoMagicProperty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> ProtoMagicProperty
        {
            get { return _ProtoMagicProperty; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Featrue")]
    public partial class Featrue : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Matching initializer and DefaultValue mean an untouched Name is skipped on write and
        /// restored by the initializer on read.
        /// </summary>
        private string _Name = "";
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        /// <summary>
        /// A list of single-int messages. The Linears order on the wire is the list order, and
        /// decoding keeps it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<LinearValue> _Linears = new global::System.Collections.Generic.List<LinearValue>();
        [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"Linears", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<LinearValue> Linears
        {
            get { return _Linears; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LinearValue")]
    public partial class LinearValue : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// LinearValue holds only this int, so each number in Featrue.Linears is wrapped in its own
        /// submessage. A BSP of 0 writes an empty submessage, which still decodes as one list
        /// element with BSP 0.
        /// </summary>
        private int _BSP = default(int);
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"BSP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int BSP
        {
            get { return _BSP; }
            set { _BSP = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroDic")]
    public partial class HeroDic : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// The outer level of a three-level int index: HeroDic maps an int to a KindDic, KindDic
        /// maps an int to a TypeDic, and TypeDic maps an int to a final int. Reaching a value takes
        /// three keys. For example, outer key 3, then 1, then 2 might yield 50. Each step is a
        /// linear scan of a Protoindex list, since no dictionary is built here.
        /// </summary>
        private readonly global::System.Collections.Generic.List<HeroDic.ProtoindexEntry> _Protoindex = new global::System.Collections.Generic.List<HeroDic.ProtoindexEntry>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"Protoindex", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<HeroDic.ProtoindexEntry> Protoindex
        {
            get { return _Protoindex; }
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoindexEntry")]
        public partial class ProtoindexEntry : global::ProtoBuf.IExtensible
        {

            private int _key = default(int);
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int key
            {
                get { return _key; }
                set { _key = value; }
            }

            /// <summary>
            /// A null KindDic, which is what an entry without tag 2 decodes to, ends the chain at
            /// this key, so a lookup must check it before going a level deeper.
            /// </summary>
            private KindDic _value = null;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue((string)null)]
            public KindDic value
            {
                get { return _value; }
                set { _value = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KindDic")]
    public partial class KindDic : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// The middle level of the index. Its entries have the same key/value shape as HeroDic's,
        /// and duplicate keys are kept as separate entries.
        /// </summary>
        private readonly global::System.Collections.Generic.List<KindDic.ProtoindexEntry> _Protoindex = new global::System.Collections.Generic.List<KindDic.ProtoindexEntry>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"Protoindex", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<KindDic.ProtoindexEntry> Protoindex
        {
            get { return _Protoindex; }
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoindexEntry")]
        public partial class ProtoindexEntry : global::ProtoBuf.IExtensible
        {

            private int _key = default(int);
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int key
            {
                get { return _key; }
                set { _key = value; }
            }

            /// <summary>
            /// Null when tag 2 is missing, which leaves no innermost index for this key.
            /// </summary>
            private TypeDic _value = null;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue((string)null)]
            public TypeDic value
            {
                get { return _value; }
                set { _value = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TypeDic")]
    public partial class TypeDic : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// The innermost level, mapping int keys straight to int values.
        /// </summary>
        private readonly global::System.Collections.Generic.List<TypeDic.ProtoindexEntry> _Protoindex = new global::System.Collections.Generic.List<TypeDic.ProtoindexEntry>();
        [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"Protoindex", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<TypeDic.ProtoindexEntry> Protoindex
        {
            get { return _Protoindex; }
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProtoindexEntry")]
        public partial class ProtoindexEntry : global::ProtoBuf.IExtensible
        {

            private int _key = default(int);
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int key
            {
                get { return _key; }
                set { _key = value; }
            }

            /// <summary>
            /// The final value is a plain int, so an entry whose value is 0 is written with its key
            /// only. Reading it back yields 0 either way.
            /// </summary>
            private int _value = default(int);
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int value
            {
                get { return _value; }
                set { _value = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
