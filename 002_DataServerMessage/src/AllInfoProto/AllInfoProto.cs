/*
 * Declares protobuf-net message contracts, each public property mapped to a numbered wire field.
 * Keyed data is held as lists of nested Entry classes with the key at field 1 and the value at
 * field 2. These chain into deeper tables: LimitEntry holds LimitMessage values, which hold
 * LimitKind values, which hold LimitInfo leaves, and Statistics nests Statistic in the same way.
 * Every class implements IExtensible through a private extensionObject, so fields the contract
 * does not declare survive a read and are written back. No class holds logic; the serializer
 * drives all reads and writes through the attributes alone.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;
namespace AllInfoProto
{
    /// <summary>
    /// Outermost of the limit tables, holding int-keyed LimitMessage values. A limit is reached by
    /// three nested key lookups: limitMessge, then limit_kinds, then limits. Because each level is
    /// a list, every lookup is a linear scan.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LimitEntry")]
    public class LimitEntry : IExtensible
    {
        /// <summary>
        /// Starts null. Extensible.GetExtensionObject creates it only when called with
        /// createIfMissing true, which happens when the serializer meets a field number this class
        /// does not declare. A message without unknown fields never allocates it.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Readonly and initialised inline, so the property is never null and needs no setter. The
        /// serializer appends decoded entries to this same list. Deserializing into an existing
        /// instance therefore adds to the entries already present instead of replacing them.
        /// </summary>
        private readonly List<LimitEntry.LimitMessgeEntry> _limitMessge = new List<LimitEntry.LimitMessgeEntry>();
        /// <summary>
        /// Each entry is written as its own length-delimited field 1 record. Keys are not checked
        /// for uniqueness, so two entries with key 5 both survive a round trip in their original
        /// order. Any lookup by key has to decide which entry wins.
        /// </summary>
        [ProtoMember(1, Name = @"limitMessge", DataFormat = ProtoBuf.DataFormat.Default)]
        public List<LimitEntry.LimitMessgeEntry> limitMessge
        {
            get { return _limitMessge; }
        }

        /// <summary>
        /// Key/value pair laid out like a protobuf map entry: an int key at field 1 and a message
        /// value at field 2. A peer declaring map&lt;int32, LimitMessage&gt; at field 1 reads and
        /// writes the same bytes.
        /// </summary>
        [Serializable, ProtoContract(Name = @"LimitMessgeEntry")]
        public class LimitMessgeEntry : IExtensible
        {
            private ProtoBuf.IExtension extensionObject;

            /// <summary>
            /// The initializer equals the DefaultValue, so a key of 0 is left off the wire and the
            /// reader restores 0 from this initializer. An entry keyed 0 round-trips even though
            /// its key is never encoded.
            /// </summary>
            private int _key = default(int);
            [ProtoMember(1, IsRequired = false, Name = @"key", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int key
            {
                get { return _key; }
                set { _key = value; }
            }

            private LimitMessage _value = default(LimitMessage);
            /// <summary>
            /// An entry whose value is absent on the wire comes back with value null. Code walking
            /// down to limit_kinds has to check for null first.
            /// </summary>
            [ProtoMember(2, IsRequired = false, Name = @"value", DataFormat = ProtoBuf.DataFormat.Default)]
            [DefaultValue(null)]
            public LimitMessage value
            {
                get { return _value; }
                set { _value = value; }
            }
            /// <summary>
            /// An explicit interface implementation keeps this off the public surface, and
            /// protobuf-net reaches it through an IExtensible cast. Each class passes its own field
            /// by ref, so unknown data is stored per instance and never shared between an entry and
            /// its parent.
            /// </summary>
            IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Middle level of the limit chain; its entries are keyed by long rather than int.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LimitMessage")]
    public class LimitMessage : IExtensible
    {
        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Same list rules as in LimitEntry: never null, appended to on read, duplicates and order
        /// kept.
        /// </summary>
        private readonly List<LimitMessage.LimitKindsEntry> _limit_kinds = new List<LimitMessage.LimitKindsEntry>();
        [ProtoMember(1, Name = @"limit_kinds", DataFormat = ProtoBuf.DataFormat.Default)]
        public List<LimitMessage.LimitKindsEntry> limit_kinds
        {
            get { return _limit_kinds; }
        }

        [Serializable, ProtoContract(Name = @"LimitKindsEntry")]
        public class LimitKindsEntry : IExtensible
        {
            private ProtoBuf.IExtension extensionObject;

            private long _key = default(long);
            /// <summary>
            /// A long written as a plain varint. Keys 0 to 127 take one byte and 300 takes two. Any
            /// negative key takes ten bytes, because the sign bits are carried through the full
            /// 64-bit width.
            /// </summary>
            [ProtoMember(1, IsRequired = false, Name = @"key", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
            [DefaultValue(default(long))]
            public long key
            {
                get { return _key; }
                set { _key = value; }
            }

            private LimitKind _value = default(LimitKind);
            /// <summary>
            /// Null when field 2 is missing in the input, so callers reading limits must test for
            /// null.
            /// </summary>
            [ProtoMember(2, IsRequired = false, Name = @"value", DataFormat = ProtoBuf.DataFormat.Default)]
            [DefaultValue(null)]
            public LimitKind value
            {
                get { return _value; }
                set { _value = value; }
            }
            IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Third level of the limit chain, mapping int keys to LimitInfo leaves. For example, finding
    /// message key 1, kind key 2 and limit key 3 scans limitMessge, then that value's limit_kinds,
    /// then this limits list.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LimitKind")]
    public class LimitKind : IExtensible
    {
        private IExtension extensionObject;

        /// <summary>
        /// Never null, with decoded entries appended; an input with no field 1 records leaves it
        /// empty.
        /// </summary>
        private readonly List<LimitKind.LimitsEntry> _limits = new List<LimitKind.LimitsEntry>();
        [ProtoMember(1, Name = @"limits", DataFormat = ProtoBuf.DataFormat.Default)]
        public List<LimitKind.LimitsEntry> limits
        {
            get { return _limits; }
        }

        [Serializable, ProtoContract(Name = @"LimitsEntry")]
        public class LimitsEntry : IExtensible
        {
            private ProtoBuf.IExtension extensionObject;

            private int _key = default(int);
            [ProtoMember(1, IsRequired = false, Name = @"key", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int key
            {
                get { return _key; }
                set { _key = value; }
            }

            private LimitInfo _value = default(LimitInfo);
            /// <summary>
            /// A non-null LimitInfo whose ID and LimitNum are both 0 is still written, as a
            /// zero-length field 2 record. It reads back as a non-null object, which differs from a
            /// null value that writes nothing.
            /// </summary>
            [ProtoMember(2, IsRequired = false, Name = @"value", DataFormat = ProtoBuf.DataFormat.Default)]
            [DefaultValue(null)]
            public LimitInfo value
            {
                get { return _value; }
                set { _value = value; }
            }
            IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Leaf of the limit chain, holding two ints. Zero in either field is omitted on write and
    /// restored from the initializer on read.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LimitInfo")]
    public class LimitInfo : IExtensible
    {
        private IExtension extensionObject;

        private int _ID = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"ID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        private int _LimitNum = default(int);
        /// <summary>
        /// Plain varint. A negative LimitNum is accepted and encoded in ten bytes; no range is
        /// enforced here.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"LimitNum", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int LimitNum
        {
            get { return _LimitNum; }
            set { _LimitNum = value; }
        }

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// ID and Num pair. A Prop with both at 0 encodes to no bytes at all, and reading no bytes
    /// gives back exactly that Prop.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Prop")]
    public class Prop : IExtensible
    {
        private ProtoBuf.IExtension extensionObject;

        private int _ID = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"ID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        private int _Num = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"Num", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int Num
        {
            get { return _Num; }
            set { _Num = value; }
        }
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Wraps a repeated Box at field 1. Reading empty input yields a BoxList whose box list is
    /// empty but not null.
    /// </summary>
    [Serializable, ProtoContract(Name = @"BoxList")]
    public class BoxList : IExtensible
    {
        private IExtension extensionObject;

        private readonly List<Box> _box = new List<Box>();
        [ProtoMember(1, Name = @"box", DataFormat = ProtoBuf.DataFormat.Default)]
        public List<Box> box
        {
            get { return _box; }
        }
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Five scalar fields numbered 1 to 5; any field holding its default is skipped, so a fully
    /// default Box encodes to nothing.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Box")]
    public class Box : IExtensible
    {
        private IExtension extensionObject;

        /// <summary>
        /// The initializer and DefaultValue must name the same enum member. Otherwise a Style equal
        /// to the attribute's value is skipped on write, and the reader restores the initializer's
        /// different member instead.
        /// </summary>
        private BoxStyle _Style = BoxStyle.Free_box;
        [ProtoMember(1, IsRequired = false, Name = @"Style", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(BoxStyle.Free_box)]
        public BoxStyle Style
        {
            get { return _Style; }
            set { _Style = value; }
        }

        private long _StartTime = default(long);
        /// <summary>
        /// Stored as a long varint with a default of 0. No unit or clock is fixed by this class, so
        /// writers and readers must agree on one.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"StartTime", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long StartTime
        {
            get { return _StartTime; }
            set { _StartTime = value; }
        }

        private int _BoxLevel = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"BoxLevel", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int BoxLevel
        {
            get { return _BoxLevel; }
            set { _BoxLevel = value; }
        }

        private int _Cost = default(int);
        /// <summary>
        /// Plain int varint; negative costs are not rejected and take ten bytes on the wire.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"Cost", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int Cost
        {
            get { return _Cost; }
            set { _Cost = value; }
        }

        private int _BoxID = default(int);
        [ProtoMember(5, IsRequired = false, Name = @"BoxID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int BoxID
        {
            get { return _BoxID; }
            set { _BoxID = value; }
        }
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// A Name plus a repeated LinearValue list at field 2. Field numbers, not declaration order,
    /// fix the wire layout.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Featrue")]
    public class Featrue : IExtensible
    {
        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Initialised to the same value its DefaultValue names, so an unchanged Name is not
        /// written and reads back unchanged. A Name set to null is skipped on write and comes back
        /// as this initial value, not null.
        /// </summary>
        private string _Name = "";
        [ProtoMember(1, IsRequired = false, Name = @"Name", DataFormat = ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        private readonly List<LinearValue> _Linears = new List<LinearValue>();
        /// <summary>
        /// Each LinearValue is a separate length-delimited record, even one whose BSP is 0. Such an
        /// element still counts as one list item after a read.
        /// </summary>
        [ProtoMember(2, Name = @"Linears", DataFormat = ProtoBuf.DataFormat.Default)]
        public List<LinearValue> Linears
        {
            get { return _Linears; }
        }
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Repeated HeroType at field 1 without packing. Each element carries its own tag, so three
    /// heroes whose enum values are under 128 take six bytes. Compare the packed list in
    /// Last30usedHero.
    /// </summary>
    [Serializable, ProtoContract(Name = @"FigthConfig")]
    public class FigthConfig : IExtensible
    {
        private IExtension extensionObject;

        private readonly List<HeroType> _FightConfig = new List<HeroType>();
        /// <summary>
        /// Enums are written as their underlying int value, so renumbering a HeroType member
        /// changes what existing data decodes to.
        /// </summary>
        [ProtoMember(1, Name = @"FightConfig", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public List<HeroType> FightConfig
        {
            get { return _FightConfig; }
        }

        private int _CurrentTower = default(int);
        /// <summary>
        /// Plain int with default 0; a value of 0 is omitted on write and restored from the
        /// initializer on read.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"CurrentTower", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int CurrentTower
        {
            get { return _CurrentTower; }
            set { _CurrentTower = value; }
        }
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContract(Name = @"HeroZip")]
    public class HeroZip : IExtensible
    {
        private IExtension extensionObject;

        /// <summary>
        /// Defaults to HeroType.Sniper rather than the enum's zero member. A HeroZip for that hero
        /// therefore writes no Hero field, and the reader restores Sniper from this initializer.
        /// </summary>
        private HeroType _Hero = HeroType.Sniper;
        [ProtoMember(1, IsRequired = false, Name = @"Hero", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(HeroType.Sniper)]
        public HeroType Hero
        {
            get { return _Hero; }
            set { _Hero = value; }
        }

        private int _Skin = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"Skin", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int Skin
        {
            get { return _Skin; }
            set { _Skin = value; }
        }

        private long _Weapon = default(long);
        /// <summary>
        /// Same long type as RoleInfo.CurrentWeapon and the RoleInfo.WeaponInfoEntry key; only the
        /// type is shared here.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"Weapon", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long Weapon
        {
            get { return _Weapon; }
            set { _Weapon = value; }
        }

        private int _WeaponSkin = default(int);
        [ProtoMember(4, IsRequired = false, Name = @"WeaponSkin", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int WeaponSkin
        {
            get { return _WeaponSkin; }
            set { _WeaponSkin = value; }
        }

        private int _Tower = default(int);
        /// <summary>
        /// Same int varint rules as FigthConfig.CurrentTower: 0 is omitted and restored from the
        /// initializer.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"Tower", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int Tower
        {
            get { return _Tower; }
            set { _Tower = value; }
        }
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Single-field message. An element with BSP 0 serializes as an empty record inside
    /// Featrue.Linears and still counts as one element on read.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LinearValue")]
    public class LinearValue : IExtensible
    {
        private IExtension extensionObject;

        private int _BSP = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"BSP", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int BSP
        {
            get { return _BSP; }
            set { _BSP = value; }
        }
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Holds one packed list of HeroType values.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Last30usedHero")]
    public class Last30usedHero : IExtensible
    {
        private IExtension extensionObject;

        private readonly List<HeroType> _Last30useHero = new List<HeroType>();
        /// <summary>
        /// Packed: all elements share one tag and a length prefix. Three heroes whose values are
        /// under 128 take five bytes: tag, length 3, then one byte each. An empty list writes
        /// nothing.
        /// </summary>
        [ProtoMember(1, Name = @"Last30useHero", DataFormat = ProtoBuf.DataFormat.TwosComplement, Options = MemberSerializationOptions.Packed)]
        public List<HeroType> Last30useHero
        {
            get { return _Last30useHero; }
        }
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Int-keyed list of RoleInfo. Keys are not unique-checked, and an entry with a missing value
    /// reads back with value null.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PlayerOwn")]
    public class PlayerOwn : IExtensible
    {
        private IExtension extensionObject;

        /// <summary>
        /// Never null; deserializing into an existing instance appends to the roles already listed.
        /// </summary>
        private readonly List<PlayerOwn.OwnEntry> _Own = new List<PlayerOwn.OwnEntry>();
        [ProtoMember(1, Name = @"Own", DataFormat = ProtoBuf.DataFormat.Default)]
        public List<PlayerOwn.OwnEntry> Own
        {
            get { return _Own; }
        }

        [Serializable, ProtoContract(Name = @"OwnEntry")]
        public class OwnEntry : IExtensible
        {
            private IExtension extensionObject;

            private int _key = default(int);
            [ProtoMember(1, IsRequired = false, Name = @"key", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int key
            {
                get { return _key; }
                set { _key = value; }
            }

            private RoleInfo _value = default(RoleInfo);
            [ProtoMember(2, IsRequired = false, Name = @"value", DataFormat = ProtoBuf.DataFormat.Default)]
            [DefaultValue(null)]
            public RoleInfo value
            {
                get { return _value; }
                set { _value = value; }
            }
            IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Three scalar ints plus a keyed Technology list. Nothing ties Engery to Max_Engery, so a
    /// reader sees whatever pair was written, even Engery above Max_Engery.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PVEMessage")]
    public class PVEMessage : IExtensible
    {
        private IExtension extensionObject;

        private int _Engery = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"Engery", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int Engery
        {
            get { return _Engery; }
            set { _Engery = value; }
        }

        private readonly List<PVEMessage.TechnologyMapEntry> _TechnologyMap = new List<PVEMessage.TechnologyMapEntry>();
        /// <summary>
        /// Field 2 sits between scalar fields 1 and 3. The numbers, not member order, decide the
        /// tag each part is written under.
        /// </summary>
        [ProtoMember(2, Name = @"TechnologyMap", DataFormat = ProtoBuf.DataFormat.Default)]
        public List<PVEMessage.TechnologyMapEntry> TechnologyMap
        {
            get { return _TechnologyMap; }
        }

        private int _Target_Level = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"Target_Level", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int Target_Level
        {
            get { return _Target_Level; }
            set { _Target_Level = value; }
        }

        private int _Max_Engery = default(int);
        /// <summary>
        /// Independent of Engery; 0 is omitted and restored like the other scalar defaults.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"Max_Engery", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int Max_Engery
        {
            get { return _Max_Engery; }
            set { _Max_Engery = value; }
        }

        [Serializable, ProtoContract(Name = @"TechnologyMapEntry")]
        public class TechnologyMapEntry : IExtensible
        {
            private IExtension extensionObject;

            private int _key = default(int);
            [ProtoMember(1, IsRequired = false, Name = @"key", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int key
            {
                get { return _key; }
                set { _key = value; }
            }

            private Technology _value = default(Technology);
            [ProtoMember(2, IsRequired = false, Name = @"value", DataFormat = ProtoBuf.DataFormat.Default)]
            [DefaultValue(null)]
            public Technology value
            {
                get { return _value; }
                set { _value = value; }
            }
            IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Per-role record. Its enum ID defaults to Sniper, so that role's ID is never encoded; the
    /// other scalars default to 0 or false and are skipped likewise.
    /// </summary>
    [Serializable, ProtoContract(Name = @"RoleInfo")]
    public class RoleInfo : IExtensible
    {
        private IExtension extensionObject;

        private HeroType _ID = HeroType.Sniper;
        [ProtoMember(1, IsRequired = false, Name = @"ID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(HeroType.Sniper)]
        public HeroType ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        private int _CurrentSkin = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"CurrentSkin", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int CurrentSkin
        {
            get { return _CurrentSkin; }
            set { _CurrentSkin = value; }
        }

        private long _CurrentWeapon = default(long);
        /// <summary>
        /// Long varint. An entry in WeaponInfo with the same number as a key is not enforced or
        /// checked by this class.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"CurrentWeapon", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long CurrentWeapon
        {
            get { return _CurrentWeapon; }
            set { _CurrentWeapon = value; }
        }

        private readonly List<int> _SkinInfo = new List<int>();
        /// <summary>
        /// Packed ints. Skins 1, 2 and 3 encode as tag, length 3 and three bytes, and an empty list
        /// writes no field 4 at all.
        /// </summary>
        [ProtoMember(4, Name = @"SkinInfo", DataFormat = ProtoBuf.DataFormat.TwosComplement, Options = MemberSerializationOptions.Packed)]
        public List<int> SkinInfo
        {
            get { return _SkinInfo; }
        }

        private bool _IsLock = default(bool);
        /// <summary>
        /// False is the default and is omitted. True costs two bytes: the field 5 tag plus a
        /// one-byte value.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"IsLock", DataFormat = ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool IsLock
        {
            get { return _IsLock; }
            set { _IsLock = value; }
        }

        private readonly List<RoleInfo.WeaponInfoEntry> _WeaponInfo = new List<RoleInfo.WeaponInfoEntry>();
        /// <summary>
        /// Long-keyed entries, appended on read, with order and duplicate keys kept.
        /// </summary>
        [ProtoMember(6, Name = @"WeaponInfo", DataFormat = ProtoBuf.DataFormat.Default)]
        public List<RoleInfo.WeaponInfoEntry> WeaponInfo
        {
            get { return _WeaponInfo; }
        }

        [Serializable, ProtoContract(Name = @"WeaponInfoEntry")]
        public class WeaponInfoEntry : IExtensible
        {
            private IExtension extensionObject;

            private long _key = default(long);
            [ProtoMember(1, IsRequired = false, Name = @"key", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
            [DefaultValue(default(long))]
            public long key
            {
                get { return _key; }
                set { _key = value; }
            }

            private Weapon _value = default(Weapon);
            [ProtoMember(2, IsRequired = false, Name = @"value", DataFormat = ProtoBuf.DataFormat.Default)]
            [DefaultValue(null)]
            public Weapon value
            {
                get { return _value; }
                set { _value = value; }
            }
            IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContract(Name = @"Statistics")]
    public class Statistics : IExtensible
    {
        private IExtension extensionObject;

        private readonly List<Statistics.IndexEntry> _index = new List<Statistics.IndexEntry>();
        [ProtoMember(1, Name = @"index", DataFormat = ProtoBuf.DataFormat.Default)]
        public List<Statistics.IndexEntry> index
        {
            get { return _index; }
        }

        [Serializable, ProtoContract(Name = @"IndexEntry")]
        public class IndexEntry : IExtensible
        {
            private IExtension extensionObject;

            private int _key = default(int);
            [ProtoMember(1, IsRequired = false, Name = @"key", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int key
            {
                get { return _key; }
                set { _key = value; }
            }

            private Statistic _value = default(Statistic);
            /// <summary>
            /// Null when absent on the wire; reaching the inner index list requires a null check.
            /// </summary>
            [ProtoMember(2, IsRequired = false, Name = @"value", DataFormat = ProtoBuf.DataFormat.Default)]
            [DefaultValue(null)]
            public Statistic value
            {
                get { return _value; }
                set { _value = value; }
            }
            IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Second level of the statistics chain, built the same way as Statistics, one step deeper.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Statistic")]
    public class Statistic : IExtensible
    {
        private IExtension extensionObject;

        private readonly List<Statistic.IndexEntry> _index = new List<Statistic.IndexEntry>();
        /// <summary>
        /// Never null; repeated field 1 entries append in wire order with duplicates kept.
        /// </summary>
        [ProtoMember(1, Name = @"index", DataFormat = ProtoBuf.DataFormat.Default)]
        public List<Statistic.IndexEntry> index
        {
            get { return _index; }
        }

        [Serializable, ProtoContract(Name = @"IndexEntry")]
        public class IndexEntry : IExtensible
        {
            private IExtension extensionObject;

            private int _key = default(int);
            [ProtoMember(1, IsRequired = false, Name = @"key", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
            [DefaultValue(default(int))]
            public int key
            {
                get { return _key; }
                set { _key = value; }
            }

            private Statistic_2 _value = default(Statistic_2);
            /// <summary>
            /// Defaults to null, and an absent field 2 leaves it null after a read.
            /// </summary>
            [ProtoMember(2, IsRequired = false, Name = @"value", DataFormat = ProtoBuf.DataFormat.Default)]
            [DefaultValue(null)]
            public Statistic_2 value
            {
                get { return _value; }
                set { _value = value; }
            }
            IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        /// <summary>
        /// Per-instance extension storage; unknown fields read into a Statistic are written out
        /// again with it.
        /// </summary>
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
