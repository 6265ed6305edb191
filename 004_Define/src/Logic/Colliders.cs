/*
 * Holds one battle side's collision shapes: a shield circle, a tower rectangle and one
 * HeroColliders set per hero in BattleInfo.herolist, with Hat, Head and Body reading the set at
 * index Current. BulletDic holds this side's bullets by id, and BulletCollide tests them against
 * another side's bullets for a frame. The private hit helpers turn a hit into buff effects. Onhit
 * and Afterhit fire trigger flags on both BuffManagers and collect the resulting DataChange
 * entries. OnBulletEffect and AfterBulletEffect add the bullet's own buff names to the side that
 * was hit.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
namespace Logic
{
    public class Colliders
    {
        /// <summary>
        /// Not written to JSON; the constructor takes it from the caller.
        /// </summary>
        [JsonIgnore]
        public Define.BattleInfo BattleInfo;

        public List<int> Delete = new List<int>();
        public bool NoCollider = false;
        /// <summary>
        /// Index into Heros used by Hat, Head and Body, so it must stay below herolist's count.
        /// </summary>
        public int Current = 0;
        public List<HeroColliders> Heros;

        public Colliders(Define.BattleInfo bi)
        {
            BattleInfo = bi;
            Shield = new CircularCollider(0.9f, new Vec2(0, 0.9f));
            // The tower is 1.1 wide and 10 tall around (0, -5) with its axis along x, so by the
            // Width setter its inner radius is 0.55.
            Tower = new RectangularCollider(1.1f, 10, new Vec2(0, -5), new Vec2(1, 0));
            BulletDic = new Dictionary<int, Bullet>();
            Heros = new List<HeroColliders>();
            for (int i = 0; i < BattleInfo.herolist.Count; i++)
            {
                // The negated Leftint is the factor HeroColliders multiplies centre x by,
                // mirroring the shapes for one side.
                Heros.Add(new HeroColliders(-1 * BattleInfo.Leftint, BattleInfo.herolist[i].type));
            }
        }

        public RectangularCollider Hat
        {
            get { return Heros[Current].Hat; }
        }
        public RectangularCollider Head
        {
            get { return Heros[Current].Head; }
        }
        public RectangularCollider Body
        {
            get { return Heros[Current].Body; }
        }
        public Dictionary<int, Bullet> BulletDic
        {
            get { return bulletDic; }
            set { bulletDic = value; }
        }
        private Dictionary<int, Bullet> bulletDic;

        public CircularCollider Shield;
        public bool ShieldOn;
        public RectangularCollider Tower;

        ///碰撞处理
        public List<DataChange> Hit(Colliders col, int Frame)
        {
            return new List<DataChange>();
        }
        bool HitOn(bool head, int hitpart, Bullet bullet, Define.BattleInfo Hited, out List<DataChange> change)
        {
            bool hit = false;
            change = new List<DataChange>();
            return hit;
        }

        List<DataChange> Onhit(Define.BattleInfo player, Define.BattleInfo Hited, bool head)
        {
            List<DataChange> change = new List<DataChange>();
            // The attacker gets Hit and then HeadHit or BodyHit, and the hit side gets the same
            // flags with ed set. Each call passes count 1 and no extra data, and Distinct drops
            // repeated changes.
            change.AddRange_(player.Current.BuffManager.On(Define.Buff.BuffTriggle.Hit, 1, null, null, false));
            change.AddRange_(player.Current.BuffManager.On((Define.Buff.BuffTriggle)((head ? (int)Define.Buff.BuffTriggle.HeadHit : (int)Define.Buff.BuffTriggle.BodyHit)), 1, null, null, false));
            change.AddRange_(Hited.Current.BuffManager.On((Define.Buff.BuffTriggle)((int)Define.Buff.BuffTriggle.ed | (int)Define.Buff.BuffTriggle.Hit), 1, null, null, false));
            change.AddRange_(
                    Hited.Current.BuffManager.On((Define.Buff.BuffTriggle)((head ? (int)Define.Buff.BuffTriggle.HeadHit : (int)Define.Buff.BuffTriggle.BodyHit) | (int)Define.Buff.BuffTriggle.ed), 1, null, null, false));
            return change.Distinct().ToList();
        }

        List<DataChange> Afterhit(Define.BattleInfo player, Define.BattleInfo Hited, bool head, Define.HpData hdata)
        {
            List<DataChange> change = new List<DataChange>();
            // Fires the same four triggers as Onhit with After added to every flag, now passing
            // hdata along.
            change.AddRange_(
                player.Current.BuffManager.On((Define.Buff.BuffTriggle)((int)Define.Buff.BuffTriggle.After | (int)Define.Buff.BuffTriggle.Hit), 1, null, hdata, false));
            change.AddRange_(player.Current.BuffManager.On((Define.Buff.BuffTriggle)((int)Define.Buff.BuffTriggle.After | (head ? (int)Define.Buff.BuffTriggle.HeadHit : (int)Define.Buff.BuffTriggle.BodyHit)), 1, null, hdata, false));
            change.AddRange_(
                Hited.Current.BuffManager.On((Define.Buff.BuffTriggle)((int)(Define.Buff.BuffTriggle.After | Define.Buff.BuffTriggle.ed) | (int)Define.Buff.BuffTriggle.Hit), 1, null, hdata, false));
            change.AddRange_(
                Hited.Current.BuffManager.On((Define.Buff.BuffTriggle)((head ? (int)Define.Buff.BuffTriggle.HeadHit : (int)Define.Buff.BuffTriggle.BodyHit) | (int)(Define.Buff.BuffTriggle.After | Define.Buff.BuffTriggle.ed)), 1, null, hdata, false));
            return change.Distinct().ToList();
        }

        void OnBulletEffect(Define.BattleInfo player, Define.BattleInfo Hited, Bullet bullet, bool head)
        {
            List<string> l;
            // Each list found is added to the hit side's BuffManager under bullet.Source; a
            // trigger with a null list is skipped.
            if ((l = bullet.GetBuffs(BDTriggle.Hit)) != null)
                for (int i = 0; i < l.Count; i++)
                    Hited.Current.BuffManager.Add(l[i], bullet.Source);
            if (head)
            {
                if ((l = bullet.GetBuffs(BDTriggle.HitHead)) != null)
                    for (int i = 0; i < l.Count; i++)
                        Hited.Current.BuffManager.Add(l[i], bullet.Source);
            }
            else
            {
                if ((l = bullet.GetBuffs(BDTriggle.HitBody)) != null)
                    for (int i = 0; i < l.Count; i++)
                        Hited.Current.BuffManager.Add(l[i], bullet.Source);
            }
            // SkillHit buffs apply only when the bullet is marked Skilled or the attacker is
            // currently in a skill.
            if ((l = bullet.GetBuffs(BDTriggle.SkillHit)) != null)
                if (bullet.Skilled || player.state.InSkill)
                    for (int i = 0; i < l.Count; i++)
                        Hited.Current.BuffManager.Add(l[i], bullet.Source);
        }

        static void AfterBulletEffect(Define.BattleInfo player, Define.BattleInfo Hited, Bullet bullet, int dmg, bool head)
        {
            List<string> l;
            // Mirrors OnBulletEffect with After combined into each trigger, and passes the dealt
            // damage to every added buff.
            if ((l = bullet.GetBuffs(BDTriggle.After | BDTriggle.Hit)) != null)
            {
                for (int i = 0; i < l.Count; i++)
                    Hited.Current.BuffManager.Add(l[i], bullet.Source, dmg);
            }
            if (head)
            {
                if ((l = bullet.GetBuffs(BDTriggle.After | BDTriggle.HitHead)) != null)
                    for (int i = 0; i < l.Count; i++)
                        Hited.Current.BuffManager.Add(l[i], bullet.Source, dmg);
            }
            else
            {
                if ((l = bullet.GetBuffs(BDTriggle.After | BDTriggle.HitBody)) != null)
                    for (int i = 0; i < l.Count; i++)
                        Hited.Current.BuffManager.Add(l[i], bullet.Source, dmg);
            }
            if ((l = bullet.GetBuffs(BDTriggle.After | BDTriggle.SkillHit)) != null)
                if (bullet.Skilled || player.state.InSkill)
                    for (int i = 0; i < l.Count; i++)
                        Hited.Current.BuffManager.Add(l[i], bullet.Source, dmg);
        }

        public List<DataChange> BulletCollide(Colliders b, int Frame)
        {
            List<DataChange> list = new List<DataChange>();
            // Every bullet of this side is checked against every bullet of b, so the work grows
            // with the product of both counts.
            foreach (var a in BulletDic.Values)
            {
                foreach (var o in b.BulletDic.Values)
                {
                    if (a.IsHit(o, Frame))
                    {
                        // The bullet with the lower or equal BHtype runs HitOnBullet on the other;
                        // with equal values, this side's bullet is the one called.
                        if (a.BHtype <= o.BHtype)
                            list.AddRange_(a.HitOnBullet(o, Frame));
                        else
                            list.AddRange_(o.HitOnBullet(a, Frame));
                    }
                }
            }
            // Distinct removes repeats when several pairs return an equal change.
            return list.Distinct().ToList();
        }
    }
}
