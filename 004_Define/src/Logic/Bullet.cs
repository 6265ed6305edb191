/*
 * Models a projectile and the rules for what it may hit. Its position is FirePos plus Velocity
 * applied over elapsed time passed through TimeLine.TrueTime, and UpdateCollider copies that into
 * Collider for the hit tests to read. IsHit and IsLaserHit test against a hero's shield, head,
 * body, hat and tower, while Canhit and IsHit(Bullet) decide bullet-on-bullet clashes from the
 * BulletHit kinds. CanHit uses Dmged to limit repeated damage, and buff names ride along per
 * trigger in BuffCarryer.
 */
using System.Collections.Generic;
using System;
using Define;
using System.Linq;

namespace Logic
{
    public class Bullet
    {
        public Collider Collider;
        public int ID = -1;
        public HeroType Type;
        public BulletHit BHtype;
        public Define.Shero Source;
        public Vec2 TowerPos;
        public float AimAngle;
        public int FrameLife = -1;
        public float Skew;
        public bool BlinkLife;
        public float BloodSuck;
        public int HitCoin;
        public bool SpecialEff;


        public bool Used = false;
        public bool Isstart;
        public DateTime Start;
        /// <summary>
        /// Seconds of wall time after Start before IsDead reports true.
        /// </summary>
        private float lifeTime = 10;
        public Vec2 FirePos;
        public Vel Velocity;
        public Proto.BulletTimeLine TimeLine = new Proto.BulletTimeLine();
        public float DmgParam;
        public float StorageTime;
        public bool Skilled;
        public bool SkillApply;
        public bool Moving;

        public int Level;

        /// <summary>
        /// Copies only the firing state. Collider, FirePos, Velocity, TimeLine, FrameLife and
        /// Dmged, among others, start fresh. BuffCarryer refers to the same dictionary object, so
        /// buffs carried later on either bullet show on both.
        /// </summary>
        public Bullet(Bullet sourse, int id)
        {
            this.ID = id;
            this.Source = sourse.Source;
            this.DmgParam = sourse.DmgParam;
            this.Start = sourse.Start;
            this.Type = sourse.Type;
            this.lifeTime = sourse.lifeTime;
            this.StorageTime = sourse.StorageTime;
            this.Skilled = sourse.Skilled;
            this.Moving = sourse.Moving;
            this.BHtype = sourse.BHtype;
            this.Level = sourse.Level;
            this.TowerPos = sourse.TowerPos;
            this.AimAngle = sourse.AimAngle;
            this.BuffCarryer = sourse.BuffCarryer;
        }
        /// <summary>
        /// Bounding radius for the quick reject in IsHit: the rectangle's OutRadius, the circle's
        /// radius, the last radius of a multi-circle, and 0 for any other shape.
        /// </summary>
        public float OutRadius
        {
            get
            {
                if (Collider is RectangularCollider)
                {
                    var rc = (RectangularCollider)Collider;
                    return rc.OutRadius;
                }
                else if (Collider is CircularCollider)
                {
                    var rc = (CircularCollider)Collider;
                    return rc.Radius;
                }
                else if (Collider is MultiCircularCollider)
                {
                    var rc = (MultiCircularCollider)Collider;
                    return rc.Radius.Last();
                }
                return 0;
            }
        }
        public bool IsHit(Colliders col, out HitBody hiton, out int hitpart)
        {
            hiton = HitBody.Null;
            hitpart = 0;
            // Cheap horizontal-only reject against the shield circle. A bullet at x 3 with
            // OutRadius 0.5 and a shield at x 8 with radius 1 are 5 apart, beyond 1.5, so the
            // method returns false without testing the tower either.
            if (Math.Abs(col.Shield.Position.x - Collider.Position.x) > OutRadius + col.Shield.Radius)
            {
                return false;
            }
            if (!col.NoCollider)
            {
                // While the shield is up it is the only hero part tested, so head, body and hat
                // cannot be hit through it.
                if (col.ShieldOn)
                {
                    if (Collider.Collidewith(col.Shield, out hitpart))
                    {
                        hiton = HitBody.Shield;
                        return true;
                    }
                }
                else
                {
                    // The order sets priority when parts overlap: head, then body, then hat.
                    if (Collider.Collidewith(col.Head, out hitpart))
                    {
                        hiton = HitBody.Head;
                        return true;
                    }
                    else if (Collider.Collidewith(col.Body, out hitpart))
                    {
                        hiton = HitBody.Body;
                        return true;
                    }
                    else if (Collider.Collidewith(col.Hat, out hitpart))
                    {
                        hiton = HitBody.Hat;
                        return true;
                    }
                }
            }
            // The tower is tested even when NoCollider is set, after all hero parts miss.
            if (Collider.Collidewith(col.Tower, out hitpart))
            {
                hiton = HitBody.Tower;
                return true;
            }
            return false;
        }
        public bool IsLaserHit(Colliders col, out HitBody hiton)
        {
            hiton = HitBody.Null;

            if (!col.NoCollider)
            {
                // Unlike IsHit, a missed shield here falls through to head, body and hat, the
                // Ninjia type ignores the shield, and the tower is never tested.
                if (col.ShieldOn && col.BattleInfo.Current.type != HeroType.Ninjia && Collider * col.Shield)
                {
                    hiton = HitBody.Shield;
                    return true;
                }
                else if (Collider * col.Head)
                {
                    hiton = HitBody.Head;
                    return true;
                }
                else if (Collider * col.Body)
                {
                    hiton = HitBody.Body;
                    return true;
                }
                else if (Collider * col.Hat)
                {
                    hiton = HitBody.Hat;
                    return true;
                }
            }
            return false;
        }
        public bool IsHit(Bullet bullet, int frame)
        {
            // The rules are checked before the overlap, so bullets whose kinds cannot clash skip
            // the shape test.
            if (Canhit(bullet, frame) && Collider * bullet.Collider)
                return true;
            return false;
        }
        public bool HitEnv(out HitBody hiton)
        {
            hiton = HitBody.Null;
            // Ground is tested first, so a bullet that is both at or below y 0 and outside the box
            // reports Ground.
            if (this.Collider.Position.y <= 0)
            {
                hiton = HitBody.Ground;
                return true;
            }
            else if (this.Collider.Position> new Vec2(10, 20))
            {
                hiton = HitBody.OutBox;
                return true;
            }
            return false;
        }
        public List<DataChange> HitOnBullet(Bullet other, int Frame)
        {
            // The arguments are not used; every bullet clash reports a Bullet change.
            return new List<DataChange>() { DataChange.Bullet };
        }
        public void UpdateCollider(int Frame)
        {
            // Frame is unused; hit tests read Collider, so they see the position last set here.
            this.Collider.Position = CurrentPos;
            this.Collider.Diraction = CurrentDir;
        }
        public bool FrameAlive(int frame)
        {
            // FrameLife -1 means no frame limit; otherwise the bullet lives through frame
            // FrameLife inclusive.
            if (FrameLife == -1 || frame <= FrameLife)
                return true;
            return false;
        }
        public bool IsStart
        {
            get
            {
                // Latches: once Start is reached the flag stays true and the clock is no longer
                // read.
                if (!Isstart)
                    return Isstart = XTime.Now >= Start;
                return true;
            }
        }
        public bool IsDead
        {
            get { return this.LifeEnd(); }
        }

        public bool LifeEnd()
        {
            // The lifetime counts wall seconds, not the TimeLine-adjusted time that the position
            // uses.
            return (XTime.Now - this.Start).TotalSeconds > lifeTime;
        }
        public void Freaze()
        {
            // Rebases the trajectory on now: FirePos moves to the current position, Velocity's
            // speed becomes the current velocity vector, and Start resets, which also restarts the
            // lifeTime count.
            var time = TimeLine.TrueTime((float)(XTime.Now - Start).TotalSeconds);
            this.Start = XTime.Now;
            this.FirePos = FirePos + (Velocity ^ time);
            this.Velocity = new Vel() { Speed = Velocity / time, Acceleration = Velocity.Acceleration };
        }
        public Vec2 CurrentPos
        {
            get
            {
                return FirePos + (Velocity ^ TimeLine.TrueTime((float)(XTime.Now - Start).TotalSeconds));
            }
        }
        public Vec2 CurrentDir
        {
            get
            {
                return (Velocity / TimeLine.TrueTime((float)(XTime.Now - Start).TotalSeconds)).Normalized;
            }
        }
        /// <summary>
        /// Bazooka and Blackman may hit each body once, recorded in Dmged. Firemagic, Clown and
        /// Qigong always pass Bullet without recording it. Everything else falls through to the
        /// general rule below.
        /// </summary>
        public bool CanHit(HitBody on)
        {
            switch (Type)
            {
                case HeroType.Bazooka:
                    if (this.Dmged.Contains(on))
                        return false;
                    else
                        Dmged.Add(on);
                    return true;
                case HeroType.Firemagic:
                    if (on == HitBody.Bullet)
                        return true;
                    else
                        break;
                case HeroType.Blackman:
                    if (this.Dmged.Contains(on))
                        return false;
                    else
                        Dmged.Add(on);
                    return true;
                case HeroType.Clown:
                    if (on == HitBody.Bullet)
                        return true;
                    else
                        break;
                case HeroType.Qigong:
                    if (on == HitBody.Bullet)
                        return true;
                    else
                        break;
                default:
                    break;
            }
            // General rule: the first hit passes and is recorded. After that, only a Buffball or
            // Bullet passes, and only when the single recorded hit is Tower. So Tower then Bullet
            // passes, but a following Head fails.
            if (Dmged.Count > 0)
            {
                if (Dmged.Count == 1 && Dmged[0] == HitBody.Tower && (on == HitBody.Buffball || on == HitBody.Bullet))
                    return true;
                return false;
            }
            else
            {
                Dmged.Add(on);
                return true;
            }
        }

        /// <summary>
        /// Both bullets must be unused, started and alive in this frame; then a table of this
        /// BHtype against the other's decides.
        /// </summary>
        public bool Canhit(Bullet bullet, int frame)
        {
            bool isHit = false;
            var alive1 = this.FrameAlive(frame);
            var alive2 = bullet.FrameAlive(frame);
            if (!Used && !bullet.Used && IsStart && bullet.IsStart && (alive1) && (alive2))
            {
                switch (this.BHtype)
                {
                    case BulletHit.Normal:
                        // The hero type with value 10 clashes with anything except Indie, whatever
                        // the levels.
                        if (this.Type == (HeroType)10)
                        {
                            isHit = bullet.BHtype != BulletHit.Indie;
                        }
                        else
                        {
                            // A negative Level on this bullet rules out every clash in this
                            // branch; a Normal or Level target with a negative Level is excluded
                            // too.
                            if (this.Level >= 0)
                            {
                                switch (bullet.BHtype)
                                {
                                    case BulletHit.Normal:
                                        isHit = bullet.Level >= 0;
                                        break;
                                    case BulletHit.Level:
                                        isHit = bullet.Level >= 0;
                                        break;
                                    case BulletHit.Indie:
                                        isHit = false;
                                        break;
                                    case BulletHit.DestroyAll:
                                        isHit = true;
                                        break;
                                }
                            }
                        }
                        break;
                    case BulletHit.Level:
                        if (this.Level >= 0)
                        {
                            switch (bullet.BHtype)
                            {
                                case BulletHit.Normal:
                                    isHit = bullet.Level >= 0;
                                    break;
                                case BulletHit.Level:
                                    isHit = bullet.Level >= 0;
                                    break;
                                case BulletHit.Indie:
                                    isHit = true;
                                    break;
                                case BulletHit.DestroyAll:
                                    isHit = true;
                                    break;
                            }
                        }
                        break;
                    case BulletHit.Indie:
                        // A skilled Clown Indie bullet never clashes. Because the table is not
                        // symmetric, a DestroyAll bullet checking against it still returns true.
                        if (this.Skilled && this.Type == HeroType.Clown) { }
                        else
                        {
                            switch (bullet.BHtype)
                            {
                                case BulletHit.Normal:
                                    isHit = false;
                                    break;
                                case BulletHit.Level:
                                    isHit = bullet.Level >= 0;
                                    break;
                                case BulletHit.Indie:
                                    isHit = false;
                                    break;
                                case BulletHit.DestroyAll:
                                    isHit = true;
                                    break;
                            }
                        }
                        break;
                    case BulletHit.DestroyAll:
                        switch (bullet.BHtype)
                        {
                            case BulletHit.Normal:
                                isHit = bullet.Level >= 0;
                                break;
                            case BulletHit.Level:
                                isHit = bullet.Level >= 0;
                                break;
                            case BulletHit.Indie:
                                isHit = true;
                                break;
                            case BulletHit.DestroyAll:
                                // Two DestroyAll bullets never clash with each other.
                                isHit = false;
                                break;
                        }
                        break;
                    default:
                        break;
                }
            }
            return isHit;
        }

        /// <summary>
        /// Bodies already damaged by this bullet, consulted and filled by CanHit.
        /// </summary>
        public List<HitBody> Dmged = new List<HitBody>();

        public Dictionary<BDTriggle, List<string>> BuffCarryer = new Dictionary<BDTriggle, List<string>>();
        public List<string> GetBuffs(BDTriggle triggle)
        {
            // Returns null, not an empty list, when nothing is carried for the trigger.
            if (BuffCarryer.ContainsKey(triggle))
                return BuffCarryer[triggle];
            return null;
        }
        public void CarryBuff(BDTriggle triggle, RawRole.Bullet data, int level)
        {
            // A trigger's list is created on first use and keeps duplicates; the level picks the
            // buff through the bullet data.
            var buff = data.GetBuff(triggle, level);
            if (!BuffCarryer.ContainsKey(triggle))
                BuffCarryer.Add(triggle, new List<string>());
            BuffCarryer[triggle].Add(buff);
        }
        public void CarryBuff(BDTriggle triggle, string name)
        {
            if (!BuffCarryer.ContainsKey(triggle))
                BuffCarryer.Add(triggle, new List<string>());
            BuffCarryer[triggle].Add(name);
        }
    }
}
