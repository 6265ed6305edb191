/*
 * Bundles one update as a protobuf-net message: a list of UpdateInfo entries plus optional round
 * result, bullet, effect and buff-ball sections. The constructors create one UpdateInfo per entry,
 * and the Add and Remove methods create a section on first use and then append to it. Syncable
 * tells whether the bundle has anything to send.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using ProtoBuf;

namespace Proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateInfoList")]
  public partial class UpdateInfoList : global::ProtoBuf.IExtensible
  {

    public UpdateInfoList() {}


    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Read-only list filled by the constructors or by List.Add; protobuf-net adds into this
    /// instance when reading.
    /// </summary>
    private readonly global::System.Collections.Generic.List<UpdateInfo> _List = new global::System.Collections.Generic.List<UpdateInfo>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"List", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<UpdateInfo> List
    {
      get { return _List; }
    }

    private RoundResult _RoundResult = null;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"RoundResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RoundResult RoundResult
    {
      get { return _RoundResult; }
      set { _RoundResult = value; }
    }
    private Bullets _BulletInfo = null;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"BulletInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Bullets BulletInfo
    {
      get { return _BulletInfo; }
      set { _BulletInfo = value; }
    }
    private EffShows _Effs = null;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"Effs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EffShows Effs
    {
      get { return _Effs; }
      set { _Effs = value; }
    }
    private BuffBalls _BuffBalls = null;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"BuffBalls", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BuffBalls BuffBalls
    {
      get { return _BuffBalls; }
      set { _BuffBalls = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Creates count entries whose IsLeft values run from 0 to count - 1; a count of 0 or less
    /// leaves List empty. Example: count 2 gives IsLeft 0 and 1.
    /// </summary>
    public UpdateInfoList(int count)
    {
      for (int i = 0; i < count; i++)
      {
        List.Add(new UpdateInfo(i));
      }
    }

    /// <summary>
    /// Each array value becomes the IsLeft of one entry, in array order; a null array throws
    /// NullReferenceException on Players.Length.
    /// </summary>
    public UpdateInfoList(int[] Players)
    {
      for (int i = 0; i < Players.Length; i++)
      {
        List.Add(new UpdateInfo(Players[i]));
      }

    }

    public void Add(SimpleBulletInfo simpleBulletInfo)
    {
      if (BulletInfo == null)
      {
        // A new Bullets section starts with Latest set to -1 before its first bullet is added.
        BulletInfo = new Bullets{Latest = -1};
      }
      BulletInfo.BulletList.Add(simpleBulletInfo);
    }

    public void Add(EffShow effshow)
    {
      if (Effs == null)
      {
        Effs = new EffShows();
      }
      Effs.Creates.Add(effshow);
    }

    /// <summary>
    /// Recording a removal also creates the Effs section when needed, so a bundle holding only
    /// removals still carries Effs and is syncable.
    /// </summary>
    public void RemoveEff(int index)
    {
      if (Effs == null)
      {
        Effs = new EffShows();
      }
      Effs.Removes.Add(index);
    }

    public void Add(BuffBall bb)
    {
      if (BuffBalls == null)
      {
        BuffBalls = new BuffBalls();
      }
      BuffBalls.Creates.Add(bb);
    }

    public void Removebuffball(int index)
    {
      if (BuffBalls == null)
      {
        BuffBalls = new BuffBalls();
      }
      BuffBalls.Removes.Add(index);
    }
    public bool Syncable
    {
      // Any non-empty List counts, even when its entries have nothing set: new UpdateInfoList(2)
      // is syncable at once, while new UpdateInfoList(0) becomes syncable only once a section or
      // RoundResult is added.
      get { return !(BulletInfo == null && Effs == null && BuffBalls == null && List.Count <= 0) || RoundResult != null; }
    }
  }

}
