/*
 * Describes a finished room with two ints and two Wealth records, and computes the fame each side
 * receives. Fames derives two integers from two input values with truncating integer arithmetic
 * and clamps each one. GenerateEnd pairs those integers with caller-supplied coin amounts to build
 * one Wealth per side, with Rank set to 0. Wealth is a plain three-int message that the result and
 * the helpers share.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace Proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GGInfo")]
    public class GGInfo : global::ProtoBuf.IExtensible
    {
        private int _RoomID = 0;
        private int _Winner = 0;
        private int _GR = 0;
        /// <summary>
        /// Win and Lose stay null, and are then omitted on the wire, until a caller assigns them,
        /// for example from GenerateEnd's list.
        /// </summary>
        private Proto.Wealth _Win = null;
        private Proto.Wealth _Lose = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"RoomID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int RoomID
        {
            get { return _RoomID; }
            set { _RoomID = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"Winner", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int Winner
        {
            get { return _Winner; }
            set { _Winner = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"GR", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int GR
        {
            get { return _GR; }
            set { _GR = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"Win", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Proto.Wealth))]
        public Proto.Wealth Win
        {
            get { return _Win; }
            set { _Win = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"Lose", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(Proto.Wealth))]
        public Proto.Wealth Lose
        {
            get { return _Lose; }
            set { _Lose = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Returns exactly two Wealth items, in win-then-lose order: coin wc with fames[0], then
        /// coin lc with fames[1], each with Rank 0.
        /// </summary>
        public static List<Wealth> GenerateEnd(int win, int lose, int wc, int lc)
        {
            int[] fames = Fames(win, lose);
            List<Wealth> list = new List<Wealth>() { new Wealth(wc, fames[0], 0), new Wealth(lc, fames[1], 0) };
            return list;
        }

        /// <summary>
        /// C# integer division truncates toward zero, so (lose - 1700) / 100 gives 0 for lose 1650
        /// and -2 for lose 1500. For win 1500 and lose 1500 the first value is 32 + (-2) = 30 and
        /// the raw second value is 3400 / 100 = 34. A first value of 0 or less becomes 1; for win
        /// 5000 and lose 1000 it is -3 + -7 = -10, so it becomes 1. A second value of 2 or more
        /// becomes 1, while smaller ones pass through, e.g. win 1000 and lose 3000 give -16.
        /// </summary>
        public static int[] Fames(int win, int lose)
        {
            int multi = (4700 - win) / 100 + (lose - 1700) / 100;
            int multi2 = (6400 - 3 * lose + win) / 100;
            return new int[] { multi > 0 ? multi : 1, multi2 < 2 ? multi2 : 1 };
        }
    }

    /// <summary>
    /// Three optional ints; any that are 0 are left off the wire and read back as 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Wealth")]
    public class Wealth : global::ProtoBuf.IExtensible
    {
        private int _Coin = 0;
        private int _Fame = 0;
        private int _Rank = 0;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"Coin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int Coin
        {
            get { return _Coin; }
            set { _Coin = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"Fame", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int Fame
        {
            get { return _Fame; }
            set { _Fame = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"Rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int Rank
        {
            get { return _Rank; }
            set { _Rank = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Needed by protobuf-net to create the object before it reads fields into it.
        /// </summary>
        public Wealth()
        {
        }

        public Wealth(int coin, int fame, int rank)
        {
            Coin = coin;
            Fame = fame;
            Rank = rank;
        }
    }
}
