/*
 * Implements a beam-like bullet that resolves all its hits at once on Start. A single raycast
 * spanning 12 units on either side of the bullet collects every collider, and ShowHit spawns the
 * matching hit effect for each one. A coroutine destroys the object and clears its id from the
 * fight registries after 0.7 seconds. Trigger contacts are ignored because BulCollision is
 * overridden with an empty body.
 */
using Proto;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BlackmanBul : Bullet_
{
    private void Start()
    {
        StartCoroutine(DestroyBul(0.7f));
        // Starts 12 units behind along -right and casts 24 units forward, so the ray covers the
        // span centred on the bullet.
        Vector3 p1 = transform.position + -transform.right * 12;
        RaycastHit[] hits = Physics.RaycastAll(p1, transform.right, 24);
        for (int i = 0; i < hits.Length; i++)
        {
            Vector3 pos = hits[i].point;
            GameObject other = hits[i].collider.gameObject;
            
                ShowHit(other, pos);
        }
    }
    public void ShowHit(GameObject other,Vector3 hitPos) 
    {
        GameObject hitVFX = null;
        // Unlike the base collision, this only spawns effects and never deactivates or destroys
        // the bullet; part hits count only against the opposing side.
        if (other.tag == "Part" )
        {
            if ((other.transform.parent.tag == "Enemy" && tag == "PlayerBul")
                    || (other.transform.parent.tag == "Player" && tag == "EnemyBul") )
            {
                if (other.name == "Head")
                {
                    //Blackman额外光效
                    hitVFX = Instantiate(headHit, hitPos + new Vector3(0, 0, -0.3f), transform.rotation);
                    fM.TryHeadShootWords(left);
                }
                else if (other.name == "Body")
                {
                    hitVFX = Instantiate(bodyHit, hitPos + new Vector3(0, 0, -0.3f), transform.rotation);
                }
                else if (other.name == "Obs")
                {
                    HeroBase otherHero = other.transform.parent.GetComponent<HeroBase>();
                    if (otherHero != null)
                    {
                        otherHero.Talk(0);
                    }
                    else 
                    {
                        fM.fU.errorInfo.text = "BlackmanBul otherHero is null";
                        Debug.LogError("BlackmanBul otherHero is null");
                    }
                    // Returns before the scaling step, so an Obs hit spawns no effect.
                    return;
                }
            }
        }//命中地面
        else if (other.tag == "Ground")
        {
            hitVFX = Instantiate(groundHit, hitPos + new Vector3(0, 0, -0.3f), Quaternion.identity);
        }
        //命中塔
        else if (other.tag == "Tower")
        {
            //Blackman额外光效
            hitVFX = Instantiate(towerHit, hitPos + new Vector3(0, 0, -0.3f), Quaternion.Euler(new Vector3(0, 0, 90)));
            // With odds of 1, Random.Range(0, 1) is always 0 and every tower hit triggers
            // TowerDestory; odds of 4 give one chance in four.
            bool gjdesKey = Random.Range(0, odds) == 0;
            if (gjdesKey)
            {
                other.GetComponent<Operator>().TowerDestory(hitPos.y, desType);
            }

        }
        else if (other.tag == "EnemyBul" && tag == "PlayerBul"
                || other.tag == "PlayerBul" && tag == "EnemyBul")
        {
            if (!other.name.Contains("BlackmanBullet") && crash != null)
            {
                hitVFX = Instantiate(crash, hitPos + new Vector3(0, 0, -0.3f), transform.rotation);
            }
        }
        else if (other.tag == "BuffBall")
        {
            if (crash != null)
            {
                hitVFX = Instantiate(crash, transform.position, transform.rotation);
            }
            other.transform.localScale = Vector3.zero;
        }
        
        // Effects are scaled uniformly by the bullet's y scale; for example, a y scale of 0.75
        // gives a 0.75 effect on every axis.
        if (transform.localScale.y != 1 && hitVFX != null)
        {
            hitVFX.transform.localScale = Vector3.one * transform.localScale.y;
        }

        if (hitVFX != null)
        {
            Destroy(hitVFX, duration);
        }
    }

    IEnumerator DestroyBul(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        if (gameObject != null)
        {
            Destroy(gameObject);
        }
        fM.bulDic.Remove(id);
        SimpleBulletInfo otherBulletInfo;
        // TryRemove is repeated until it fails, so no entry for this id remains.
        while (FightManager.bulInfoDic.TryRemove(id, out otherBulletInfo)) { }
    }
    public override void BulCollision(Collider other)
    {
    }
}
