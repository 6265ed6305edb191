/*
 * Defines a role's state and the weapons attached to it as protobuf-net contracts. RoleInfo holds
 * a packed list of skin ints and an optional WeaponInfo. WeaponInfo maps long keys to Weapon
 * values as repeated key/value entries. Weapon keeps several small values in one byte array: the
 * Name, Rank, Quality and Star properties read and write fixed slots of that array. Those four
 * properties are not ProtoMembers, so only the array itself travels.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace Proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RoleInfo")]
    public class RoleInfo : global::ProtoBuf.IExtensible
    {
        private int _ID = 0;
        private bool _isLock = false;
        private int _CurrentSkin = 0;
        private long _CurrentWeapon = default(long);
        private readonly global::System.Collections.Generic.List<int> _SkinInfo = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Null until assigned, in which case field 6 is omitted entirely.
        /// </summary>
        private Proto.WeaponInfo _WeaponInfo = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"isLock", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool isLock
        {
            get { return _isLock; }
            set { _isLock = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"CurrentSkin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int CurrentSkin
        {
            get { return _CurrentSkin; }
            set { _CurrentSkin = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"CurrentWeapon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long CurrentWeapon
        {
            get { return _CurrentWeapon; }
            set { _CurrentWeapon = value; }
        }

        /// <summary>
        /// Packed, unlike the other repeated int lists here: all skin ints go into one
        /// length-delimited field-5 record instead of one record per value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name = @"SkinInfo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Options = MemberSerializationOptions.Packed)]
        public global::System.Collections.Generic.List<int> SkinInfo
        {
            get { return _SkinInfo; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"WeaponInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Proto.WeaponInfo))]
        public Proto.WeaponInfo WeaponInfo
        {
            get { return _WeaponInfo; }
            set { _WeaponInfo = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"WeaponInfo")]
    public class WeaponInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Entries form a long-to-Weapon map by convention only; nothing here rejects duplicate
        /// keys, and they keep wire order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<WeaponInfo.DicEntry> _Dic = new global::System.Collections.Generic.List<WeaponInfo.DicEntry>();
        [global::ProtoBuf.ProtoMember(1, Name = @"Dic", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<WeaponInfo.DicEntry> Dic
        {
            get { return _Dic; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DicEntry")]
        public class DicEntry : global::ProtoBuf.IExtensible
        {
            private long _key = 0;
            private Proto.Weapon _value = null;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(0L)]
            public long key
            {
                get { return _key; }
                set { _key = value; }
            }

            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(Proto.Weapon))]
            public Proto.Weapon value
            {
                get { return _value; }
                set { _value = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Weapon")]
    public class Weapon : global::ProtoBuf.IExtensible
    {
        private long _Key = 0;
        /// <summary>
        /// Slot layout used by the accessors below: byte 0 Star, byte 1 Quality, byte 2 Rank, bytes
        /// 3 and 4 Name with the high byte first. A deserialized array shorter than five bytes
        /// makes those accessors throw IndexOutOfRangeException.
        /// </summary>
        private byte[] _SQRN = null;
        private int _Hero = 0;
        private int _Exp = 0;
        /// <summary>
        /// Opaque bytes with no accessor here; null means the field is not written.
        /// </summary>
        private byte[] _Featrues = null;
        /// <summary>
        /// Not packed, so each int is its own field-6 record.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _MagicProperty = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"Key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0L)]
        public long Key
        {
            get { return _Key; }
            set { _Key = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"SQRN", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte[]))]
        public byte[] SQRN
        {
            get { return _SQRN; }
            set { _SQRN = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"Hero", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int Hero
        {
            get { return _Hero; }
            set { _Hero = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"Exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int Exp
        {
            get { return _Exp; }
            set { _Exp = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"Featrues", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte[]))]
        public byte[] Featrues
        {
            get { return _Featrues; }
            set { _Featrues = value; }
        }

        [global::ProtoBuf.ProtoMember(6, Name = @"MagicProperty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> MagicProperty
        {
            get { return _MagicProperty; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        /// <summary>
        /// Two-byte value split high then low: setting 1000 stores 3 and 232, which read back as 3
        /// * 256 + 232 = 1000. Values above 65535 lose their high bits, e.g. 70000 stores 17 and
        /// 112 and reads back 4464.
        /// </summary>
        public int Name
        {
            get
            {
                // Even the getter allocates a zeroed five-byte array, so after reading any of
                // these properties SQRN is no longer null and is serialized as five bytes.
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
                SQRN[3] = (byte)(value / 256);
                SQRN[4] = (byte)(value % 256);
            }
        }

        /// <summary>
        /// One byte, so a set value wraps modulo 256, e.g. 300 reads back as 44.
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
        /// Byte 1, with the same lazy allocation and one-byte wraparound as Rank.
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
        /// Byte 0, with the same lazy allocation and one-byte wraparound as Rank.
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
                SQRN[0] = (byte)(value);
            }
        }
    }

}
