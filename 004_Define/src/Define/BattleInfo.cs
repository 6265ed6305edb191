/*
 * Holds one side's battle state: its heroes, tower, energy, wrath, state and colliders. It is
 * built either from a Proto.BattleInfo message or from a Zip.PlayerInfo, and battleInfo turns it
 * back into a fresh Proto.BattleInfo by taking each wrapper's inner message. Height, Wrath, Energy
 * and TowerSpeed are not stored; each read works them out from the time elapsed since
 * Round.StartTime, so Round must be set first. Absorb takes HP snapshots from the network, Hit
 * applies damage to the active hero, and init must run once herolist is filled to set each hero's
 * index and maximums.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Logic;
using Define.Buff;
using UnityEngine;

namespace Define
{
    public class BattleInfo
    {
        /// <summary>
        /// Round supplies StartTime to every time-based property below; reading any of them while
        /// Round is null throws a NullReferenceException.
        /// </summary>
        public Round Round { get; set; }
        /// <summary>
        /// Index into herolist of the active hero; Current, CurrentHP, HPP and Hit all read through
        /// it.
        /// </summary>
        public int currenthero;
        public List<Shero> herolist;
        public Tower tower;
        public Energy energy;
        public Wrath wrath;
        public State state;
        [Newtonsoft.Json.JsonIgnore]
        public Round round;
        /// <summary>
        /// Must be assigned before UpdateColliders runs, because that method writes into its parts
        /// without checking for null.
        /// </summary>
        public Colliders Colliders { get; set; }

        /// <summary>
        /// Highest HPGroup index accepted so far. Absorb drops groups with a lower index and
        /// accepts an equal index again.
        /// </summary>
        private int HpGroupIndex = 0;

        /// <summary>
        /// A null message leaves every field at its default. A null hero list leaves herolist null
        /// while the other parts are still wrapped.
        /// </summary>
        public BattleInfo(Proto.BattleInfo bI)
        {
            if (bI != null)
            {
                this.currenthero = bI.currenthero;
                if (bI.herolist != null)
                {
                    herolist = new List<Shero>();
                    for (int i = 0; i < bI.herolist.Count; i++)
                    {
                        herolist.Add(new Shero(bI.herolist[i]));
                    }
                }
                tower = new Tower(bI.tower);
                energy = new Energy(bI.energy);
                wrath = new Wrath(bI.wrath);
                state = new State(bI.state);
            }
        }

        /// <summary>
        /// Energy always starts from HeroType.Bazooka and wrath from 300, whatever heroes are
        /// given. State stays null, so battleInfo leaves info.state unset.
        /// </summary>
        public BattleInfo(Zip.PlayerInfo pi)
        {
            herolist = new List<Shero>();
            for (int i = 0; i < pi.Heros.Count; i++)
            {
                herolist.Add(new Shero(pi.Heros[i]));
            }
            tower = new Tower(pi.tower);
            energy = new Energy(HeroType.Bazooka);
            wrath = new Wrath(300);
        }

        public BattleInfo()
        { 
        
        }
        [Newtonsoft.Json.JsonIgnore]
        public bool Left { get; set; }

        [Newtonsoft.Json.JsonIgnore]
        public int Leftint
        {
            get
            {
                return Left ? -1 : 1;
            }
        }

        /// <summary>
        /// Sets the flag on energy and on every hero, so both energy and herolist must be non-null.
        /// </summary>
        public void SetSerialize(bool seria)
        {
            this.energy.FirstSerialize = seria;
            for (int i = 0; i < herolist.Count; i++)
            {
                herolist[i].FirstSerialize = seria;
            }

        }
        [Newtonsoft.Json.JsonIgnore]
        public DateTime StartTime
        {
            get
            {
                return Round.StartTime;
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        public float HPP
        {
            get { return Current.HPP; }
        }

        [Newtonsoft.Json.JsonIgnore]
        public Shero Current
        {
            get 
            {
                Shero cur = null;
                try
                {
                    cur = herolist[currenthero];
                }
                catch(Exception e)
                {
                    Debug.Log(e);
                    Debug.Log(herolist.Count + "   " +currenthero);
                }
                return cur;
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool IsStop
        {
            get
            {
                return tower.IsStoped(StartTime);
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        public int Height
        {
            get
            {
                int time = tower.GetSec(StartTime);
                return tower.NewPos(time > 0 ? time : 0);
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        public int RawHeight
        {
            get
            {
                int time = (int)(XTime.Now - StartTime).TotalMilliseconds/10 - tower.Movement.CurrentTime;
                return tower.Movement.Position + tower.Movement.Distance(time>0?time:0);
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        public int TowerSpeed
        {
            get
            {
                int speed = tower.Movement.Speedof(tower.GetSec(StartTime));
                return Math.Max(speed,0);
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        public double HeightP
        {
            get
            {
                return (Height - 50) / 600.0;
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        public int Wrath
        {
            get
            {
                if (this.wrath != null)
                {
                    return this.wrath.NewWrath(this.wrath.GetMilliSec(StartTime));
                }
                return 0;
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        public int Energy
        {
            get
            {
                if (this.energy != null)
                {
                    int milsec = this.energy.GetMilliSec(this.StartTime);
                    int value = this.energy.Newenergy(milsec);
                    return value / 10;
                }
                return 0;
            }
        }

        /// <summary>
        /// Builds a new message on every read. Null parts are simply left unset on it.
        /// </summary>
        public Proto.BattleInfo battleInfo
        {
            get
            {
                Proto.BattleInfo info = new Proto.BattleInfo();
                info.currenthero = this.currenthero;
                if (herolist != null)
                {
                    for (int i = 0; i < herolist.Count; i++)
                    {
                        info.herolist.Add(herolist[i].shero);
                    }
                }
                if(tower != null)
                {
                    info.tower = tower.tower;
                }
                if (energy != null)
                {
                    info.energy = energy.energy;
                }
                if (wrath != null)
                {
                    info.wrath = wrath.wrath;
                }
                if (state != null)
                {
                    info.state = state.state;
                }

                return info;
            }
        }

        /// <summary>
        /// Height is divided by 100f, so 350 becomes 3.5. All five parts share the same offset. The
        /// bullet loop holds a lock on BulletDic so that code locking the same dictionary cannot
        /// change it mid-iteration. Any exception there is logged and swallowed, leaving the
        /// remaining bullets unupdated.
        /// </summary>
        public void UpdateColliders(int Frame)
        {
            float Height = this.Height / 100f;
            this.Colliders.Tower.Deviation = new Vec2(9.5f * this.Leftint,Height);
            this.Colliders.Shield.Deviation = new Vec2(9.5f * this.Leftint,Height);
            this.Colliders.Head.Deviation = new Vec2(9.5f * this.Leftint,Height);
            this.Colliders.Body.Deviation = new Vec2(9.5f * this.Leftint,Height);
            this.Colliders.Hat.Deviation = new Vec2(9.5f * this.Leftint,Height);
            try
            {
                lock (this.Colliders.BulletDic)
                {
                    foreach (Logic.Bullet bullet in this.Colliders.BulletDic.Values)
                    {
                        bullet.UpdateCollider(Frame);
                    }
                }
            }
            catch (Exception e)
            {
                Debug.Log(e);
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        public int CurrentHP
        {
            get
            {
                if (this.herolist.Count > currenthero)
                {
                    return this.Current.HP;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Only heroes present in both lists are updated, so with 3 local heroes and 2 in the group
        /// only the first two absorb. The active hero index is taken from the group as well.
        /// </summary>
        public void Absorb(Proto.HPGroup group)
        {
            // HP groups from other rounds, or older than the last one taken, are ignored.
            if (global::Static.Battle.CurrentRoundIndex == group.CurrentRound)
            {
                if (group.Index >= HpGroupIndex)
                {
                    HpGroupIndex = group.Index;
                    this.currenthero = group.currenthero;
                    for (int i = 0; i < System.Math.Min(this.herolist.Count, group.herolist.Count); i++)
                    {
                        this.herolist[i].Absorb(group.herolist[i], group.Time);
                    }
                }
            }
        }

        /// <summary>
        /// Subtracts the damage from the active hero and returns true once that hero's HP is at or
        /// below 0. The index is captured first so the check reads the same hero that was hit.
        /// </summary>
        public bool Hit(Proto.HitResult hit)
        {
            int dead = this.currenthero;
            
            this.Current.HP -= hit.damage.Int;
            if (this.herolist[dead].HP <= 0)
            {
                return true;
            }
            return false;

        }

        /// <summary>
        /// A null index throws InvalidOperationException from Nullable.Value. The value is not
        /// range-checked.
        /// </summary>
        public int Exchange(int? index)
        {
            this.currenthero = index.Value;
            return this.currenthero;
        }

        /// <summary>
        /// Call after herolist is filled: each hero gets its list position as Index, MaxHP from
        /// HP_, and a new Property built from its Bullet value as MaxBullet.
        /// </summary>
        public void init()
        {
            for (int i = 0; i < this.herolist.Count; i++)
            {
                this.herolist[i].Index = i;
                this.herolist[i].MaxHP = this.herolist[i].HP_;
                this.herolist[i].MaxBullet = new Define.Property(this.herolist[i].Bullet);
            }
        }
    }
}
