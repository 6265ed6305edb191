/*
 * Singleton registry of live bullets, plus a front for the skin lookups. Bullets enter through
 * CreateBullet or CreatePVPBullet, which take them from the pool and add them to bulletList. They
 * leave through DestroyBullet, which calls Bullet.Destroy, which calls RemoveBullet.
 * Bullet-to-bullet hits arrive one bullet at a time and are paired through colliderBullet. Clear
 * empties both the list and the pool.
 */
using System.Collections.Generic;
using UnityEngine;
using Proto;

// 子弹管理器
public class BulletManager : Singleton<BulletManager>
{
    /// <summary>
    /// Bullets that are alive. Membership decides whether Bullet.Destroy goes on to pool the
    /// object.
    /// </summary>
    List<Bullet> bulletList;                //弹球列表
    BulletSkinManager bulletSkinManager;    //子弹皮肤管理
    /// <summary>
    /// The first bullet of a pending bullet-to-bullet collision, waiting for its partner.
    /// </summary>
    Bullet colliderBullet;

    public BulletManager()
    {
        bulletList = new List<Bullet>();
        bulletSkinManager = new BulletSkinManager();
    }

    public Bullet[] GetSceneBullets()
    {
        return bulletList.ToArray();
    }

    /// <summary>
    /// 创建弹球对象
    /// </summary>
    /// <param name="bundleName"></param>
    /// <param name="assetName"></param>
    /// <returns></returns>
    public Bullet CreateBullet(string bundleName, string assetName, Vector3 vec, Quaternion qua)
    {
        Bullet b = GenericityPool<Bullet>.GetGameObject("BattleGround", bundleName, assetName, vec, qua);
        bulletList.Add(b);
        return b;
    }
    public Bullet CreatePVPBullet(string bundleName, string assetName, Vector3 vec, Quaternion qua)
    {
        Bullet b;
        // Bullets whose asset name contains "Blackman" spawn at vec. Others spawn at (999,999) and
        // keep vec in startvec.
        if(assetName.Contains("Blackman"))
            b = GenericityPool<Bullet>.GetGameObject("BattleGround", bundleName, assetName, vec, qua);
       else
        {
            b = GenericityPool<Bullet>.GetGameObject("BattleGround", bundleName, assetName, new Vector3(999, 999), qua);
            b.startvec = vec;
        }
        bulletList.Add(b);
        return b;
    }
    public void OnColliderBullet(Bullet bullet)
    {
        // The first report of a pair is only stored. The second report settles the pair.
        if (colliderBullet == null)
        {

            colliderBullet = bullet;
        }
        else
        {
            // When connected, a second report with the same bulletID is ignored, and the stored
            // bullet keeps waiting.
            if (bullet.bulletID == colliderBullet.bulletID && GameController.connected)
            {
                return;
            }
            Net_out.Hit(bullet.bulletID, HitBody.Bullet, -1, bullet.ServerLeft, 0, colliderBullet.bulletID);
            int farDis = colliderBullet.bulletLevel;            //个数多的方法
            int nearDis = bullet.bulletLevel;           //个数少的方法

            // The two bullets swap levels. For example, stored level 3 and incoming level 1 become
            // 1 and 3.
            colliderBullet.SetBulletLevel(nearDis);
            bullet.SetBulletLevel(farDis);
            colliderBullet = null;
        }
    }
    /// <summary>
    /// 服务器收到子弹碰撞消息
    /// </summary>
    public void DestroyBullet(Proto.HitResult hit)
    {
        
    }
    /// <summary>
    /// 销毁子弹
    /// </summary>
    /// <param name="bullet"></param>
    public void DestroyBullet(Bullet bullet)
    {
        // Goes through Bullet.Destroy so that the list removal and the pooling stay together.
        bullet.Destroy();
    }
    public bool RemoveBullet(Bullet bullet)
    {
        // True only the first time a bullet is removed, which keeps removal to one per
        // registration.
        if (bulletList.Contains(bullet))
        {
            bulletList.Remove(bullet);
            return true;
        }
        return false;
    }
    /// <summary>
    /// 清除子弹
    /// </summary>
    /// <param name="type">子弹类型</param>
    /// <param name="isOnly">只清除这一边</param>
    /// <param name="self">子弹自己是谁</param>
    public void BulletClear(BulletType type, bool isOnly,Bullet self)
    {
        if (bulletList.Count <= 0)
            return;
        //只清除自己发射出去的
        if (isOnly)
        {
            // Iterates backwards because OnCollisionBullet destroys the bullet, which removes it
            // from bulletList during the loop. Lower indices stay valid.
            for (int i = bulletList.Count - 1; i >= 0; i--)
            {
                if (bulletList[i].Equals(self))
                    continue;
                // With isOnly, bullets of the same type are removed. Otherwise, bullets of a
                // different type are. self is always skipped.
                if (bulletList[i].bulletType == type)
                    bulletList[i].OnCollisionBullet();
            }
        }
        //清除对手的不一样的弹道
        else
        {
            for (int i = bulletList.Count - 1; i >= 0; i--)
            {
                if (bulletList[i].Equals(self))
                    continue;
                if (bulletList[i].bulletType != type)
                    bulletList[i].OnCollisionBullet();
            }
        }
    }
    /// <summary>
    /// 清除子弹-跳转场景清除
    /// </summary>
    public void Clear()
    {
        // Drops any half-paired collision before the list and the pool are cleared.
        if (colliderBullet!=null)
        {
            colliderBullet = null;
        }
        bulletList.Clear();
        GenericityPool<Bullet>.Clear();
    }

    //获取火箭皮肤
    public BulletSkin GetBazookaBullet(string bulletSkinName, string sceneName)
    {
        // Skin lookups pass the skin and scene names unchanged to BulletSkinManager.
        return bulletSkinManager.GetBazookaBullet(bulletSkinName,sceneName);
    }
    //获取左轮皮肤
    public BulletSkin GetRevolverBullet(string bulletSkinName, string sceneName)
    {
        return bulletSkinManager.GetRevolverBullet(bulletSkinName,sceneName);
    }
    //获取狙击皮肤
    public BulletSkin GetSniperBullet(string bulletSkinName, string sceneName)
    {
        return bulletSkinManager.GetSniperBullet(bulletSkinName, sceneName);
    }
    //手里剑人物的子弹
    public BulletSkin GetNinjiaBullet(string bulletSkinName, string sceneName)
    {
        return bulletSkinManager.GetNinjiaBullet(bulletSkinName, sceneName);
    }
    //火焰法师子弹
    public BulletSkin GetFireMagicBullet(string bulletSkinName, string sceneName)
    {
        return bulletSkinManager.GetFireMagicBullet(bulletSkinName, sceneName);
    }
    //弓箭手子弹
    public BulletSkin GetBowManBullet(string bulletSkinName, string sceneName)
    {
        return bulletSkinManager.GetBowManBullet(bulletSkinName, sceneName);
    }
    //Police皮肤
    public BulletSkin GetPoliceBullet(string bulletSkinName, string sceneName)
    {
        return bulletSkinManager.GetPoliceBullet(bulletSkinName, sceneName);
    }
    //Blackman皮肤
    public BulletSkin GetBlackmanBullet(string bulletSkinName, string sceneName)
    {
        return bulletSkinManager.GetBlackmanBullet(bulletSkinName, sceneName);
    }
    //GetClown
    public BulletSkin GetClownBullet(string bulletSkinName, string sceneName)
    {
        return bulletSkinManager.GetClownBullet(bulletSkinName, sceneName);
    }

    public BulletSkin GetQigongBullet(string bulletSkinName, string sceneName)
    {
        return bulletSkinManager.GetQigongBullet(bulletSkinName, sceneName);
    }

}
