/*
 * Gathers optional update parts for one entry, identified by the int IsLeft, as a protobuf-net
 * message: Tower, Energy, Wrath, HpGroup, HitResult, state, aim and skill values, bonuses and
 * text. Members left null or empty are not written, so a message carries only what was filled in.
 * Syncable reports whether anything worth sending is present, and AddBonus appends to BonusList
 * while skipping null input. UpdateInfoList creates one entry per value of its counter or Players
 * array through the int constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using ProtoBuf;

namespace Proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"UpdateInfo")]
  public partial class UpdateInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net uses this constructor when reading; IsLeft then stays 0 until the stream sets
    /// it, and both lists start empty.
    /// </summary>
    public UpdateInfo()
    {
    }



    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This is an int, not a bool; UpdateInfoList sets it to a loop counter or to a value from its
    /// Players array.
    /// </summary>
    private int _IsLeft = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "IsLeft", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int IsLeft
    {
      get { return _IsLeft; }
      set { _IsLeft = value; }
    }
    private Tower _Tower = null;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "Tower", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Tower Tower
    {
      get { return _Tower; }
      set { _Tower = value; }
    }
    private Energy _Energy = null;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "Energy", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Energy Energy
    {
      get { return _Energy; }
      set { _Energy = value; }
    }
    private Wrath _Wrath = null;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = "Wrath", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Wrath Wrath
    {
      get { return _Wrath; }
      set { _Wrath = value; }
    }
    private NullInt _ExchangeIndex = null;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = "ExchangeIndex", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public NullInt ExchangeIndex
    {
      get { return _ExchangeIndex; }
      set { _ExchangeIndex = value; }
    }
    private Aim _AimState = null;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name = "AimState", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Aim AimState
    {
      get { return _AimState; }
      set { _AimState = value; }
    }
    private NullInt _SkillState = null;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name = "SkillState", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public NullInt SkillState
    {
      get { return _SkillState; }
      set { _SkillState = value; }
    }
    private NullInt _AimValue = null;
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name = "AimValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public NullInt AimValue
    {
      get { return _AimValue; }
      set { _AimValue = value; }
    }
    private HPGroup _HpGroup = null;
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name = "HpGroup", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public HPGroup HpGroup
    {
      get { return _HpGroup; }
      set { _HpGroup = value; }
    }
    /// <summary>
    /// Read-only list with no setter, so bonuses go in through AddBonus or BonusList.Add;
    /// protobuf-net also adds into this instance when reading. An empty list writes nothing for tag
    /// 10.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Bonus> _BonusList = new global::System.Collections.Generic.List<Bonus>();
    [global::ProtoBuf.ProtoMemberAttribute(10, Name = "BonusList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Bonus> BonusList
    {
      get { return _BonusList; }
    }

    private HitResult _HitResult = null;
    [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name = "HitResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public HitResult HitResult
    {
      get { return _HitResult; }
      set { _HitResult = value; }
    }


    private NullInt _Emoji = null;
    [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name = "Emoji", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public NullInt Emoji
    {
      get { return _Emoji; }
      set { _Emoji = value; }
    }
    private State _state = null;
    [global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name = "state", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public State state
    {
      get { return _state; }
      set { _state = value; }
    }
    /// <summary>
    /// Same pattern as BonusList: a fixed list that counts toward Syncable once it holds any item.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BuffText> _Text = new global::System.Collections.Generic.List<BuffText>();
    [global::ProtoBuf.ProtoMemberAttribute(14, Name = "Text", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BuffText> Text
    {
      get { return _Text; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    /// <summary>
    /// True when any of Text, state, Emoji, HitResult, BonusList, HpGroup, SkillState, AimState,
    /// ExchangeIndex or Tower is set, or when Energy is non-null. Wrath, AimValue and IsLeft are
    /// not checked, so an instance with only Wrath set reports false.
    /// </summary>
    public bool Syncable
    {
      // Example: a new UpdateInfo(1) gives false; after AddBonus with one Bonus, BonusList.Count
      // is 1 and the result becomes true.
      get { return !(Text.Count <= 0 && state == null && Emoji == null && HitResult == null && BonusList.Count <= 0 && HpGroup == null && SkillState == null && AimState == null && ExchangeIndex == null && Tower == null) || Energy != null; }
    }

    /// <summary>
    /// Sets only IsLeft; every optional member stays null and both lists stay empty, so Syncable is
    /// false until something is added.
    /// </summary>
    public UpdateInfo(int isleft)
    {
      IsLeft = isleft;
    }

    /// <summary>
    /// A null Bonus is dropped without being added to the list.
    /// </summary>
    public void AddBonus(Bonus Bonus)
    {
      if (Bonus == null)
        return;
      BonusList.Add(Bonus);
    }
    /// <summary>
    /// A null list is ignored; a non-null list is appended in order, null elements included, since
    /// AddRange does not filter them.
    /// </summary>
    public void AddBonus(List<Bonus> Bonus)
    {
      if (Bonus == null)
        return;
      BonusList.AddRange(Bonus);
    }
  }
}
