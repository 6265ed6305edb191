/*
 * Defines shop and box messages for protobuf-net. Shop_Page carries a list of ShopThing items, and
 * BoxList carries a list of Box items. Field numbers do not follow declaration order: ShopThing's
 * Value is field 7 though it is declared second, and Box's members are numbered 1, 4, 6, 3, 5, 2
 * in source order. The wire format depends only on those numbers. Declarations can be rearranged
 * safely, but changing a number breaks compatibility with data already written.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace Proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Shop_Page")]
    public class Shop_Page : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// No setter; protobuf-net appends each incoming ShopThing to this list in wire order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ShopThing> _page = new global::System.Collections.Generic.List<ShopThing>();
        [global::ProtoBuf.ProtoMember(1, Name = @"page", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ShopThing> page
        {
            get { return _page; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ShopThing")]
    public class ShopThing : global::ProtoBuf.IExtensible
    {
        private string _ID = "";
        /// <summary>
        /// Field 7, an opaque byte payload; null is not written.
        /// </summary>
        private byte[] _Value = null;
        /// <summary>
        /// Kind, Probability, Num, Price and Page are plain varint ints numbered 2 to 6; any that
        /// are zero are left off the wire and read back as 0.
        /// </summary>
        private int _Kind = 0;
        private int _Probability = 0;
        private int _Num = 0;
        private int _Price = 0;
        private int _Page = 0;
        /// <summary>
        /// ID is field 1 and is omitted when it is the empty string.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"Value", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte[]))]
        public byte[] Value
        {
            get { return _Value; }
            set { _Value = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"Kind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int Kind
        {
            get { return _Kind; }
            set { _Kind = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"Probability", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int Probability
        {
            get { return _Probability; }
            set { _Probability = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"Num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int Num
        {
            get { return _Num; }
            set { _Num = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"Price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int Price
        {
            get { return _Price; }
            set { _Price = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"Page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int Page
        {
            get { return _Page; }
            set { _Page = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BoxList")]
    public class BoxList : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Repeated field 1; an empty list writes nothing, so it reads back as an empty list, never
        /// null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Box> _Boxs = new global::System.Collections.Generic.List<Box>();
        [global::ProtoBuf.ProtoMember(1, Name = @"Boxs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Box> Boxs
        {
            get { return _Boxs; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Field numbers by name: style 1, StartTime 2, BoxLevel 3, quality 4, Cost 5, ObjectNum 6.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Box")]
    public class Box : global::ProtoBuf.IExtensible
    {
        private int _style = 0;
        private int _quality = 0;
        private int _ObjectNum = 0;
        private int _BoxLevel = 0;
        private int _Cost = 0;
        /// <summary>
        /// Written as a TwosComplement varint, so a negative value takes ten bytes, and 0 is
        /// omitted because it matches DefaultValue(0L).
        /// </summary>
        private long _StartTime = 0;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"style", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int style
        {
            get { return _style; }
            set { _style = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int quality
        {
            get { return _quality; }
            set { _quality = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"ObjectNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int ObjectNum
        {
            get { return _ObjectNum; }
            set { _ObjectNum = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"BoxLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int BoxLevel
        {
            get { return _BoxLevel; }
            set { _BoxLevel = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"Cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int Cost
        {
            get { return _Cost; }
            set { _Cost = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"StartTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0L)]
        public long StartTime
        {
            get { return _StartTime; }
            set { _StartTime = value; }
        }
        /// <summary>
        /// Lazily created store for unknown fields, so data from a newer contract is kept when this
        /// message is read and written again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
