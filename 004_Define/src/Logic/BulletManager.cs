/*
 * Keeps one round's bullets by ID; Clean drops dead bullets from here and from the battle's
 * collider registry.
 */
using System.Collections.Generic;

namespace Logic
{
    public class BulletManager
    {
        private int RoundID;
        public Define.Round Round;
        public int Current = -1;
        public List<Bullet> WaitforAdd = new List<Bullet>();
        /// <summary>
        /// Bit flags passed through Override.Set and indexed by distance below Current; only IDs
        /// within 32 of Current are touched.
        /// </summary>
        public int Lasts;
        public List<int> Delete;
        public BulletManager(Define.Round rd, int id)
        {
            this.Round = rd;
            this.RoundID = id;
            this.BulletDic = new Dictionary<int, Bullet>();
        }
        public Dictionary<int, Bullet> BulletDic { get; set; }
        public void Clean()
        {
            Delete = new List<int>();
            lock (BulletDic)
            {
                // IDs are gathered first because the dictionary cannot change while it is being
                // enumerated; each bullet's registry entry is removed under that registry's lock.
                foreach (var c in BulletDic)
                {
                    if (c.Value.IsDead)
                    {
                        lock (c.Value.Source.battle.Colliders.BulletDic)
                            c.Value.Source.battle.Colliders.BulletDic.Remove(c.Key);
                        Delete.Add(c.Key);
                    }
                }
            }
            for (int i = 0; i < Delete.Count; i++)
            {
                BulletDic.Remove(Delete[i]);
                // With Current 100, ID 70 passes offset 30, while ID 68 is skipped.
                if (Delete[i] > this.Current - 32)
                    Lasts = Override.Set(Lasts, Current - Delete[i], false);
            }
            Delete = null;
        }
        public Bullet Bullet(int ID)
        {
            if (BulletDic.ContainsKey(ID))
                return BulletDic[ID];
            return null;
        }
    }
}
