/*
 * Holds one round: its id, time, the BattleInfo of both sides and the result, converted to and
 * from Proto.Round.
 */
using System;
using System.Collections.Generic;

namespace Define
{
    public class Round
    {
        public int ID;
        public int Time;
        public BattleInfo Left;
        public BattleInfo Right;
        public Proto.RoundResult Result; 
        public Round(Proto.Round r) {
            if (r!=null)
            {
                ID = r.ID;
                Time = r.Time;
                if (r.Left != null)
                {
                    // Both sides are built only when the message has a left side, and only the
                    // left one is flagged with Left = true.
                    Left = new BattleInfo(r.Left) { Left = true };
                    Right = new BattleInfo(r.Right);
                    Result = r.Result;
                }
            }
        }

        public Round() { }
        /// <summary>
        /// Takes time and both sides from the first round of the list, which must not be empty, and
        /// calls SetSerialize(true) on both sides; ID stays 0.
        /// </summary>
        public Round(List<Round> list) {
            Time = list[0].Time;
            Left = list[0].Left;
            Right = list[0].Right;
            Left.SetSerialize(true);
            Right.SetSerialize(true);
        }

        /// <summary>
        /// Sides or a result that are null are left unset in the message.
        /// </summary>
        public Proto.Round round { get {
                Proto.Round o =new Proto.Round();
                o.ID = ID;
                o.Time = Time;
                if (Left!=null)
                {
                    o.Left = Left.battleInfo;
                }
                if (Right!=null)
                {
                    o.Right = Right.battleInfo;
                }
                if (Result!=null)
                {
                    o.Result = Result;
                }
                return o;
            } }

        public System.DateTime StartTime;
    }
}
