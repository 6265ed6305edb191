/*
 * Declares protobuf-net message contracts for battle data: a BattleInfo root holding a hero list
 * and nested tower, energy, wrath and state values, plus messages for buff balls, bullets, effect
 * shows, buff text, energy, property parameters and robustness values. Each class maps private
 * backing fields to numbered ProtoMember properties, and those field numbers, not the C# names,
 * identify each value on the wire. Scalar and reference members carry DefaultValue attributes, so
 * protobuf-net skips writing them while they hold that default. Repeated members are getter-only
 * lists that deserialization fills in place. BulletTimeLine is the one type with real logic: Add
 * builds a piecewise-linear time map one span at a time and TrueTime evaluates it, while
 * BattleInfo.SetSerialize copies a FirstSerialize flag into its energy and each hero.
 */
using System;
using System.ComponentModel;
using System.Linq;
using ProtoBuf;
using System.Collections.Generic;

namespace Proto
{
    /// <summary>
    /// Root contract of the set; its six members use field numbers 1 to 6, and renumbering any of
    /// them breaks compatibility with data already written under the old numbers.
    /// </summary>
    [Serializable, ProtoContract(Name = @"BattleInfo")]
    public class BattleInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Backing store for fields this contract does not declare; Extensible.GetExtensionObject
        /// creates it on demand, so it stays null until protobuf-net needs to keep an unknown
        /// field.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        private int _currenthero = default(int);
        /// <summary>
        /// TwosComplement writes a plain varint, so small positive values are short and negative
        /// values take the full ten bytes; a value of 0 equals the DefaultValue and is not written
        /// at all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"currenthero", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int currenthero
        {
            get { return _currenthero; }
            set { _currenthero = value; }
        }
        /// <summary>
        /// Readonly with a getter-only property, so protobuf-net adds decoded heroes into this same
        /// list instance instead of replacing it; callers that reuse an object must clear it
        /// themselves.
        /// </summary>
        private readonly List<global::Proto.Shero> _herolist = new List<global::Proto.Shero>();
        [global::ProtoBuf.ProtoMember(2, Name = @"herolist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<global::Proto.Shero> herolist
        {
            get { return _herolist; }
        }

        /// <summary>
        /// Starts null and the DefaultValue is also null, so an unset tower is omitted from the
        /// output and a reader that sees no field 3 leaves it null.
        /// </summary>
        private global::Proto.Tower _tower = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"tower", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(global::Proto.Tower))]
        public global::Proto.Tower tower
        {
            get { return _tower; }
            set { _tower = value; }
        }

        /// <summary>
        /// SetSerialize dereferences this member directly, so it has to be assigned before that
        /// method is called.
        /// </summary>
        private global::Proto.Energy _energy = null;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"energy", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(global::Proto.Energy))]
        public global::Proto.Energy energy
        {
            get { return _energy; }
            set { _energy = value; }
        }

        private global::Proto.Wrath _wrath = null;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"wrath", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(global::Proto.Wrath))]
        public global::Proto.Wrath wrath
        {
            get { return _wrath; }
            set { _wrath = value; }
        }

        private global::Proto.State _state = null;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"state", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(global::Proto.State))]
        public global::Proto.State state
        {
            get { return _state; }
            set { _state = value; }
        }

        /// <summary>
        /// Explicit interface implementation, reachable only through an IExtensible reference; it
        /// hands protobuf-net the shared extension slot, creating it only when createIfMissing is
        /// true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        public BattleInfo() {}

        /// <summary>
        /// Sets one flag value on the energy member and on every hero, so a single call switches
        /// all of them together; the flag itself never reaches the wire.
        /// </summary>
        public void SetSerialize(bool seria)
        {
            // A null energy throws NullReferenceException here, before any hero is touched.
            energy.FirstSerialize = seria;
            // Uses an index loop over the live list; an empty herolist leaves only the energy flag
            // changed.
            for (int i=0;i<herolist.Count;i++)
            {
                herolist[i].FirstSerialize = seria;
            }
        }
    }

    /// <summary>
    /// Four independent int fields, each omitted from the output while it is 0 and read back as 0
    /// when absent.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Bonus")]
    public class Bonus : global::ProtoBuf.IExtensible
    {
        public Bonus() {}

        private global::ProtoBuf.IExtension extensionObject;
        private int _Type = default(int);
        /// <summary>
        /// Field 1 on the wire; the other three follow in declaration order as fields 2 to 4.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int Type
        {
            get { return _Type; }
            set { _Type = value; }
        }
        private int _Total = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"Total", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int Total
        {
            get { return _Total; }
            set { _Total = value; }
        }
        private int _bonus = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"bonus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int bonus
        {
            get { return _bonus; }
            set { _bonus = value; }
        }
        private int _bonusparam = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"bonusparam", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int bonusparam
        {
            get { return _bonusparam; }
            set { _bonusparam = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Pairs a list of int identifiers with a list of new BuffBall entries; both start empty and
    /// neither is ever null.
    /// </summary>
    [Serializable, ProtoContract(Name = @"BuffBalls")]
    public class BuffBalls : global::ProtoBuf.IExtensible
    {
        public BuffBalls() {}

        /// <summary>
        /// No IsPacked setting, so each element is written as its own tagged varint rather than one
        /// packed block.
        /// </summary>
        private readonly List<int> _Removes = new List<int>();
        [global::ProtoBuf.ProtoMember(1, Name = @"Removes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> Removes
        {
            get { return _Removes; }
        }

        /// <summary>
        /// Items added here are serialized in list order and arrive in the same order on the
        /// reading side.
        /// </summary>
        private readonly List<global::Proto.BuffBall> _Creates = new List<global::Proto.BuffBall>();
        [global::ProtoBuf.ProtoMember(2, Name = @"Creates", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<global::Proto.BuffBall> Creates
        {
            get { return _Creates; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Six fields, one of them a nested BuffBallMove; every member except Move is a value type, so
    /// only Move can be absent as null.
    /// </summary>
    [Serializable, ProtoContract(Name = @"BuffBall")]
    public class BuffBall : global::ProtoBuf.IExtensible
    {

        private global::ProtoBuf.IExtension extensionObject;
        private int _ID = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private int _Type = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int Type
        {
            get { return _Type; }
            set { _Type = value; }
        }
        private int _Level = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }
        private float _Size = default(float);
        /// <summary>
        /// FixedSize stores the float as a raw four-byte value, which is the usual encoding for
        /// protobuf floats; 0 is omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"Size", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float Size
        {
            get { return _Size; }
            set { _Size = value; }
        }

        private int _LifeTime = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"LifeTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int LifeTime
        {
            get { return _LifeTime; }
            set { _LifeTime = value; }
        }

        /// <summary>
        /// Nested message; null means the field is not written, and a reader leaves it null when
        /// field 6 is absent.
        /// </summary>
        private global::Proto.BuffBallMove _Move = null;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"Move", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(global::Proto.BuffBallMove))]
        public global::Proto.BuffBallMove Move
        {
            get { return _Move; }
            set { _Move = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        public BuffBall() { }
        /// <summary>
        /// Assigns every member except Size, which keeps its default of 0 and is therefore not
        /// written unless set later.
        /// </summary>
        public BuffBall(int id, int type, int level, int Lifetime, BuffBallMove move)
        {
            ID = id;
            Type = type;
            Level = level;
            LifeTime = Lifetime;
            Move = move;
        }
    }

    /// <summary>
    /// Holds a start moment as bytes, an int type and a list of int parameters.
    /// </summary>
    [Serializable, ProtoContract(Name = @"BuffBallMove")]
    public class BuffBallMove : global::ProtoBuf.IExtensible
    {

        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Kept as raw bytes rather than a DateTime; the constructor below fills it from
        /// Override.GetBytes, and a null array is left out of the output.
        /// </summary>
        private byte[] _Start = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"Start", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(byte[]))]
        public byte[] Start
        {
            get { return _Start; }
            set { _Start = value; }
        }
        private int _Type = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int Type
        {
            get { return _Type; }
            set { _Type = value; }
        }
        /// <summary>
        /// Getter-only like the other lists, so deserialization appends to it; a freshly built
        /// message starts with an empty list.
        /// </summary>
        private readonly List<int> _Params = new List<int>();
        [global::ProtoBuf.ProtoMember(3, Name = @"Params", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> Params
        {
            get { return _Params; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        public BuffBallMove() { }
        /// <summary>
        /// Convenience constructor used when building a message in code; the parameterless one
        /// above is the one protobuf-net can use when reading.
        /// </summary>
        public BuffBallMove(DateTime start, int movetype, List<int> p)
        {
            // The DateTime is stored only in the byte form Override.GetBytes returns, so readers
            // need the matching conversion to get a time back.
            Start = Override.GetBytes(start);
            Type = movetype;
            // AddRange copies the elements, so later changes to p do not reach this message; a
            // null p throws ArgumentNullException.
            Params.AddRange(p);
        }
    }

    /// <summary>
    /// Two int counters plus a list of SimpleBulletInfo entries, numbered 1, 2 and 3 in that order.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Bullets")]
    public class Bullets : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        private int _Lasts = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"Lasts", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int Lasts
        {
            get { return _Lasts; }
            set { _Lasts = value; }
        }
        private int _Latest = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"Latest", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int Latest
        {
            get { return _Latest; }
            set { _Latest = value; }
        }

        /// <summary>
        /// Entries keep insertion order through a write and read; an empty list writes nothing for
        /// field 3.
        /// </summary>
        private readonly List<global::Proto.SimpleBulletInfo> _BulletList = new List<global::Proto.SimpleBulletInfo>();
        [global::ProtoBuf.ProtoMember(3, Name = @"BulletList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<global::Proto.SimpleBulletInfo> BulletList
        {
            get { return _BulletList; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        public Bullets() {}
    }

    /// <summary>
    /// Ten optional fields; the bools are omitted while false and the nested references while null.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SimpleBulletInfo")]
    public class SimpleBulletInfo : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        private int _ID = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private int _Type = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int Type
        {
            get { return _Type; }
            set { _Type = value; }
        }
        private byte[] _Start = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"Start", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(byte[]))]
        public byte[] Start
        {
            get { return _Start; }
            set { _Start = value; }
        }

        /// <summary>
        /// Nested position and velocity messages; both default to null and are left out when unset.
        /// </summary>
        private global::Proto.Vec2_x100 _FirePos = null;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"FirePos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(global::Proto.Vec2_x100))]
        public global::Proto.Vec2_x100 FirePos
        {
            get { return _FirePos; }
            set { _FirePos = value; }
        }

        private global::Proto.Vel_x100 _Velocity = null;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"Velocity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(global::Proto.Vel_x100))]
        public global::Proto.Vel_x100 Velocity
        {
            get { return _Velocity; }
            set { _Velocity = value; }
        }
        private bool _Skilled = default(bool);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"Skilled", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool Skilled
        {
            get { return _Skilled; }
            set { _Skilled = value; }
        }

        /// <summary>
        /// DefaultValue(null) matches the field's starting value, so a bullet without a Level
        /// writes no field 7.
        /// </summary>
        private global::Proto.NullInt _Level = null;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"Level", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public global::Proto.NullInt Level
        {
            get { return _Level; }
            set { _Level = value; }
        }

        private bool _SourceLeft = default(bool);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"SourceLeft", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool SourceLeft
        {
            get { return _SourceLeft; }
            set { _SourceLeft = value; }
        }
        /// <summary>
        /// Optional time map for this bullet; see BulletTimeLine for how raw times are converted.
        /// </summary>
        private global::Proto.BulletTimeLine _TimeLine = null;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"TimeLine", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(global::Proto.BulletTimeLine))]
        public global::Proto.BulletTimeLine TimeLine
        {
            get { return _TimeLine; }
            set { _TimeLine = value; }
        }
        private bool _SpecialEff = default(bool);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"SpecialEff", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool SpecialEff
        {
            get { return _SpecialEff; }
            set { _SpecialEff = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        public SimpleBulletInfo() {}
    }

    /// <summary>
    /// Maps a raw time to an adjusted time through consecutive linear spans, each with its own
    /// rate; Add builds the spans and TrueTime evaluates them.
    /// </summary>
    [Serializable, ProtoContract(Name = @"BulletTimeLine")]
    public class BulletTimeLine : global::ProtoBuf.IExtensible
    {
        public BulletTimeLine() { }

        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Spans are kept in the order Add appended them; TrueTime depends on their StartTime
        /// values rising with the index.
        /// </summary>
        private readonly List<global::Proto.BulletTimeSpan> _TimeLine = new List<global::Proto.BulletTimeSpan>();
        [global::ProtoBuf.ProtoMember(1, Name = @"TimeLine", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<global::Proto.BulletTimeSpan> TimeLine
        {
            get { return _TimeLine; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Scans the spans from last to first and uses the first one whose StartTime is at or below
        /// RawTime, so the latest span that has begun wins.
        /// </summary>
        public float TrueTime(float RawTime)
        {
            for (int i = 0; i < TimeLine.Count; i++)
            {
                // Count - 1 - i walks the index backward: with three spans, i = 0, 1, 2 checks
                // indexes 2, 1, 0.
                if (TimeLine[TimeLine.Count - 1 - i].StartTime <= RawTime)
                {
                    // Base plus elapsed time in the span times its rate; for a span {Base 2, Param
                    // 0.5, StartTime 2} and RawTime 4 this gives 2 + (4 - 2) * 0.5 = 3.
                    return ((RawTime - TimeLine[TimeLine.Count - 1 - i].StartTime) * TimeLine[TimeLine.Count - 1 - i].Param) + TimeLine[TimeLine.Count - 1 - i].Base;
                }
            }
            // Reached when the list is empty or RawTime is before every span's StartTime, such as
            // a negative RawTime when the first span starts at 0.
            return 0;
        }

        /// <summary>
        /// Appends a span that begins at time with rate param, carrying over the mapped value
        /// reached so far so the mapping has no jump at the boundary.
        /// </summary>
        public void Add(float param, float time)
        {
            if (TimeLine.Count == 0)
            {
                // The first span always starts at 0 with Base 0, and the time argument is ignored;
                // Add(1, 5) on an empty timeline yields {Base 0, Param 1, StartTime 0}.
                TimeLine.Add(new BulletTimeSpan() {Base = 0,Param = param,StartTime = 0});
            }
            else
            {
                var last = TimeLine.Last();
                // Evaluates the previous span at the new start time: after {0, 1, 0}, Add(0.5, 2)
                // gives basetime = 0 + (2 - 0) * 1 = 2, which TrueTime(2) returns from either
                // span.
                float basetime = last.Base + ((time - last.StartTime) * last.Param);

                // Times are not sorted or checked, so callers must pass increasing time values for
                // the backward search in TrueTime to pick the right span.
                TimeLine.Add(new BulletTimeSpan(){Base = basetime,Param = param,StartTime = time});
            }
        }
    }

    /// <summary>
    /// One span of a BulletTimeLine: Base is the mapped value at StartTime and Param is the rate
    /// applied after it.
    /// </summary>
    [Serializable, ProtoContract(Name = @"BulletTimeSpan")]
    public class BulletTimeSpan : global::ProtoBuf.IExtensible
    {

        private global::ProtoBuf.IExtension extensionObject;
        private float _Base = default(float);
        /// <summary>
        /// All three fields are FixedSize floats, each written as four bytes and omitted while 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"Base", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float Base
        {
            get { return _Base; }
            set { _Base = value; }
        }
        private float _Param = default(float);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"Param", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float Param
        {
            get { return _Param; }
            set { _Param = value; }
        }
        private float _StartTime = default(float);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"StartTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float StartTime
        {
            get { return _StartTime; }
            set { _StartTime = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        public BulletTimeSpan() { }
    }

    /// <summary>
    /// Same shape as BuffBalls: a list of int identifiers plus a list of new EffShow entries, both
    /// created empty.
    /// </summary>
    [Serializable, ProtoContract(Name = @"EffShows")]
    public class EffShows : global::ProtoBuf.IExtensible
    {
        public EffShows() {}

        private readonly List<int> _Removes = new List<int>();
        [global::ProtoBuf.ProtoMember(1, Name = @"Removes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> Removes
        {
            get { return _Removes; }
        }

        private readonly List<global::Proto.EffShow> _Creates = new List<global::Proto.EffShow>();
        [global::ProtoBuf.ProtoMember(2, Name = @"Creates", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<global::Proto.EffShow> Creates
        {
            get { return _Creates; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Seven optional fields, one of them a start moment stored as bytes.
    /// </summary>
    [Serializable, ProtoContract(Name = @"EffShow")]
    public class EffShow : global::ProtoBuf.IExtensible
    {

        private global::ProtoBuf.IExtension extensionObject;
        private int _ID = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private byte[] _Start = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"Start", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(byte[]))]
        public byte[] Start
        {
            get { return _Start; }
            set { _Start = value; }
        }
        private float _Lifetime = default(float);
        /// <summary>
        /// A float here, unlike the int LifeTime on BuffBall, so fractional values survive the
        /// round trip.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"Lifetime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float Lifetime
        {
            get { return _Lifetime; }
            set { _Lifetime = value; }
        }
        private int _Type = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int Type
        {
            get { return _Type; }
            set { _Type = value; }
        }
        private int _Level = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }
        private bool _isLeft = default(bool);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"isLeft", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool isLeft
        {
            get { return _isLeft; }
            set { _isLeft = value; }
        }
        private int _Target = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"Target", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int Target
        {
            get { return _Target; }
            set { _Target = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        public EffShow() {}

        /// <summary>
        /// Level defaults to 1 when the caller omits it; Target is not assigned and stays 0, so it
        /// is not written unless set afterwards.
        /// </summary>
        public EffShow(bool left, DateTime start, int id, float lifetime, int type, int level = 1)
        {
            // Same byte conversion of the start moment as BuffBallMove uses.
            Start = Override.GetBytes(start);
            Lifetime = lifetime;
            Type = type;
            Level = level;
            ID = id;
            isLeft = left;
        }
    }

    /// <summary>
    /// A name with a level; the name is written as a protobuf string.
    /// </summary>
    [Serializable, ProtoContract(Name = @"BuffText")]
    public class BuffText : global::ProtoBuf.IExtensible
    {

        private global::ProtoBuf.IExtension extensionObject;
        private string _Name = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        private int _Level = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        public BuffText() {}
        /// <summary>
        /// Sets both fields directly; a null name is stored as null instead of the field
        /// initializer's value.
        /// </summary>
        public BuffText(string name,int level)
        {
            Name = name;
            Level = level;
        }
    }

    /// <summary>
    /// Seven int fields numbered 1 to 7, plus a FirstSerialize flag that BattleInfo.SetSerialize
    /// sets.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Energy")]
    public class Energy : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        private int _CurrentTime = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"CurrentTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int CurrentTime
        {
            get { return _CurrentTime; }
            set { _CurrentTime = value; }
        }
        private int _Current = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"Current", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int Current
        {
            get { return _Current; }
            set { _Current = value; }
        }
        private int _Recover = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"Recover", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int Recover
        {
            get { return _Recover; }
            set { _Recover = value; }
        }
        private int _Max = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"Max", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int Max
        {
            get { return _Max; }
            set { _Max = value; }
        }
        private int _Speed = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"Speed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int Speed
        {
            get { return _Speed; }
            set { _Speed = value; }
        }
        private int _Use = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"Use", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int Use
        {
            get { return _Use; }
            set { _Use = value; }
        }
        private int _RecoverDelay = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"RecoverDelay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int RecoverDelay
        {
            get { return _RecoverDelay; }
            set { _RecoverDelay = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Has no ProtoMember attribute, so it is never written to the protobuf stream, and
        /// NonSerialized also keeps it out of the runtime's binary serialization.
        /// </summary>
        [NonSerialized] public bool FirstSerialize = false;

        /// <summary>
        /// Each of these four methods returns FirstSerialize unchanged, so their answers switch
        /// together whenever SetSerialize changes the flag.
        /// </summary>
        public bool ShouldSerializeProtoMax() { return FirstSerialize; }
        public bool ShouldSerializeProtoSpeed() {  return FirstSerialize; }
        public bool ShouldSerializeProtoUse() {  return FirstSerialize;}
        public bool ShouldSerializeRecoverProtoDelay() { return FirstSerialize; }

        /// <summary>
        /// Parameterless constructor that protobuf-net uses to create an instance before filling
        /// fields; FirstSerialize starts false.
        /// </summary>
        public Energy()
        {
        }
    }

    /// <summary>
    /// Two int fields, each omitted while 0 and read back as 0 when absent.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PropertyParams")]
    public class PropertyParams : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        private int _AimLineLenth = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"AimLineLenth", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int AimLineLenth
        {
            get { return _AimLineLenth; }
            set { _AimLineLenth = value; }
        }
        private int _StorageParam = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"StorageParam", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int StorageParam
        {
            get { return _StorageParam; }
            set { _StorageParam = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        public PropertyParams() {}
    }

    /// <summary>
    /// Two int fields numbered 1 and 2; like the rest of this set, renumbering them breaks
    /// compatibility with data already written.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Robust")]
    public class Robust : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        private int _Stability = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"Stability", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int Stability
        {
            get { return _Stability; }
            set { _Stability = value; }
        }
        private int _RecoverTime = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"RecoverTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int RecoverTime
        {
            get { return _RecoverTime; }
            set { _RecoverTime = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        public Robust() {}
    }
}
