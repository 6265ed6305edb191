/*
 * Tracks one player's score bonuses for hit streaks, head-hit streaks and kills. Each event method
 * gets an amount from GetBonus, which reads the static set table and adds to the running Bonus
 * total. The event then returns Proto.Bonus records carrying both the increment and the total
 * after it. Miss clears the streaks only when more than a second has passed since the last hit.
 * set must be filled before any event.
 */
using Proto;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Define
{
    public class SBonus
    {
        public static Dictionary<BonusType, EBonus> set;

        public int Bonus;
        public List<int> LimitList = new List<int>();
        /// <summary>
        /// Starts at DateTime's default value, so a Miss before any hit always resets the streaks.
        /// </summary>
        public DateTime lasthit;
        public int hit;
        public int headhit;

        public SBonus()
        {
        }

        /// <summary>
        /// The type must be present in set. The parameter is clamped to the range [MinParam,
        /// MaxParam] and then used linearly: with a=10, b=5 and MaxParam 5, a param of 7 gives
        /// 10+5*5=35, which is added to the total.
        /// </summary>
        public int GetBonus(BonusType type, int param = 0)
        {
            EBonus i = set[type];
            if (param > i.MaxParam)
                param = i.MaxParam;
            else if (param < i.MinParam)
                param = i.MinParam;
            int bonus = i.Bonus_a + i.Bonus_b * param;
            this.Bonus += bonus;
            return bonus;
        }

        public void Miss()
        {
            if ((XTime.Now - lasthit).TotalMilliseconds > 1000)
            {
                this.hit = 0;
                this.headhit = 0;
            }
        }
        /// <summary>
        /// A body hit breaks the head-hit streak. A streak bonus, keyed by hit count, is paid from
        /// the third hit onward, and a moving hit adds MoveHit. Each record's Total is the total
        /// just after its own bonus.
        /// </summary>
        public List<Proto.Bonus> Hit(bool move)
        {
            List<Proto.Bonus> list = new List<Proto.Bonus>();
            lasthit = XTime.Now;
            hit++;
            headhit = 0;
            if (hit >= 3)
            {
                int bonus = GetBonus(BonusType.MuiltHit, hit);
                list.Add(new Proto.Bonus()
                {
                    Total = Bonus,
                    Type = (int)BonusType.MuiltHit,
                    bonus = bonus,
                });
            }
            if (move)
            {
                int bonus = GetBonus(BonusType.MoveHit);
                list.Add(new Proto.Bonus()
                {
                    Total = Bonus,
                    Type = (int)BonusType.MoveHit,
                    bonus = bonus,
                });
            }
            return list;
        }

        /// <summary>
        /// Both streaks grow. The first head hit in a row pays HeadHit with param 1, and later ones
        /// pay MuiltHeadHit with the streak length, so the third consecutive head hit passes 3.
        /// </summary>
        public List<Proto.Bonus> HeadHit(bool move)
        {
            List<Proto.Bonus> list = new List<Proto.Bonus>();
            lasthit = XTime.Now;
            hit++;
            headhit++;
            if (hit >= 3)
            {
                int bonus = GetBonus(BonusType.MuiltHit, hit);
                list.Add(new Proto.Bonus()
                {
                    Total = Bonus,
                    Type = (int)BonusType.MuiltHit,
                    bonus = bonus,
                });
            }
            if (move)
            {
                int bonus = GetBonus(BonusType.MoveHeadHit);
                list.Add(new Proto.Bonus()
                {
                    Total = Bonus,
                    Type = (int)BonusType.MoveHeadHit,
                    bonus = bonus,
                });
            }

            if (headhit == 1)
            {
                int bonus = GetBonus(BonusType.HeadHit, headhit);
                list.Add(new Proto.Bonus()
                {
                    Total = Bonus,
                    Type = (int)BonusType.HeadHit,
                    bonus = bonus,
                });
            }
            else
            {
                int bonus = GetBonus(BonusType.MuiltHeadHit, headhit);
                list.Add(new Proto.Bonus()
                {
                    Total = Bonus,
                    Type = (int)BonusType.MuiltHeadHit,
                    bonus = bonus,
                });
            }
            return list;
        }

        public Proto.Bonus SkillKill()
        {
            int bonus = GetBonus(BonusType.SkillKill);
            return new Proto.Bonus()
            {
                Total = Bonus,
                Type = (int)BonusType.SkillKill,
                bonus = bonus
            };
        }

        public Proto.Bonus LimitKill(int index)
        {
            int bonus = GetBonus(BonusType.LimitKill);
            return new Proto.Bonus()
            {
                Total = Bonus,
                Type = (int)BonusType.LimitKill,
                bonus = bonus
            };
        }

    }
}
