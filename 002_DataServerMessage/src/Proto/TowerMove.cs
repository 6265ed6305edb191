/*
 * Models motion along one axis as a protobuf-net message with int CurrentTime, Position, Speed and
 * Acceleration. Distance and Speedof evaluate that motion an elapsed time after CurrentTime, and
 * Freeze adds the elapsed distance to Position and moves CurrentTime forward.
 */
using System;
using System.ComponentModel;
using System.Linq;
using ProtoBuf;

namespace Proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TowerMove")]
  public partial class TowerMove : global::ProtoBuf.IExtensible
  {

    public TowerMove() {}
    

    private global::ProtoBuf.IExtension extensionObject;
    private int _CurrentTime = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"CurrentTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int CurrentTime
    {
      get { return _CurrentTime; }
      set { _CurrentTime = value; }
    }
    private int _Position = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"Position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Position
    {
      get { return _Position; }
      set { _Position = value; }
    } 
    private int _Speed = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"Speed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Speed
    {
      get { return _Speed; }
      set { _Speed = value; }
    }
    private int _Acceleration = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"Acceleration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Acceleration
    {
      get { return _Acceleration; }
      set { _Acceleration = value; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// If Acceleration opposes Speed, motion is capped at the stop time br. Example: Speed 200,
    /// Acceleration -100, t 300 gives br = 200 and a distance of 400 - 200 = 200.
    /// </summary>
    public int Distance(int t)//从上次的时间点开始算到现在经过的距离，赋值给position可以达到目的位置
    {
      if(Acceleration == 0)
      {
        return RawDistance(t);
      }
      else
      {
        // Integer division truncates toward zero. When decelerating, a br of 0 returns 0 distance.
        var br = (Speed * 100) / (-Acceleration);
        // Signs that do not oppose take this branch uncapped. Example: Speed 0, Acceleration 50
        // gives signs 0 and -1, so the motion is never capped.
        if (Math.Sign(Speed) != -Math.Sign(Acceleration))
        {
          return RawDistance(t);
        }
        // Example: Speed 1, Acceleration -200 gives br = 100 / 200 = 0.
        return br != 0 ? RawDistance(Math.Min(br, t)) : 0;
      }
    }
    public int Speedof(int t)//查询这段时间后的速度
    {
      // Not capped at the stop time as Distance is: Speed 200, Acceleration -100, t 300 gives 200
      // - 300 = -100.
      return Speed + (t * Acceleration) / 100;
    }

    private int RawDistance(int t)//无论停止不停止都等于(速度*时间)+键加速度/2 * 时间平方
    {
      // Speed and Acceleration are per 100 time units, hence the divisors 100 and 2 * 100 * 100.
      // Each term truncates on its own, and Acceleration * t * t must stay within int range:
      // Acceleration 100 with t 5000 already gives 2,500,000,000.
      return (Speed * t) / 100 + (Acceleration * t * t) / 20000;
    }

    public int Freeze(int t)//冻结到当前时间 移动到t点，更新数据
    {
      // t is an absolute time; diff is the elapsed time that Distance expects, and it is also
      // returned. Only Position and CurrentTime change.
      var diff = t - CurrentTime;
      Position += Distance(diff);
      CurrentTime = t;
      return diff;
    }
  }

}
