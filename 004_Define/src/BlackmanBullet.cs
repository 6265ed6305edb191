/*
 * Fires the Blackman beam as an instant ray. Fire reads a charge index from the character, and
 * that index picks the damage, the beam width and the sound. Fire then raycasts to find where the
 * beam ends and stretches the box collider from the muzzle to that point. UpDate keeps the
 * collider live for 0.2 seconds and destroys the beam when the particle lifetime runs out. The
 * collision overrides reuse the ray hit and groundPoint stored by CheckCollider to place hit
 * effects, and CollisionEnd is empty, so a hit never ends the beam early.
 */
using UnityEngine;

public class BlackmanBullet : Bullet
{
    BlackmanCharacter bc;
    int[] damage;
    RaycastHit hit;
    BoxCollider box;
    ParticleSystem particle;
    ParticleSystem.MainModule main;
    /// <summary>
    /// Beam widths by charge index, so the index must be 0, 1 or 2.
    /// </summary>
    float[] widths = new float[] {0.2f, 0.4f, 0.8f};
    public float fireTime;
    Vector3 groundPoint;
    public BlackmanBullet()
    {
        bulletType = BulletType.Ray;
    }
    protected override void Init()
    {
        particle = GetComponent<ParticleSystem>();
        box = GetComponent<BoxCollider>();
        main = particle.main;
    }
    protected override void SetBulletProperty(PlayerProperty pp)
    {
        if (playerProperty != null)
            return;
        playerProperty = pp;
        speed = new float[1];
        speed[0] = int.Parse(pp.BulletSpeed) + shootBehaviour.extraAttributes.addBulletSpeed;
        string[] tem = pp.BulletBodyDmg.Split('|');
        damage = new int[tem.Length];
        for (int i = 0; i < damage.Length; i++)
        {
            damage[i] = int.Parse(tem[i]);
        }
        _gravity = pp.BulletGravity;
    }
    public override void Fire(ShootBehaviour shootBehaviour)
    {
        box.enabled = true;
        // A z of -100 marks that the ray found no ground or tower, and CollisionGround ignores
        // ground hits while it stays at that value.
        groundPoint.z = -100;
        // Reset for each shot; body and head hits clear it again.
        canColliderHero = true;
        base.Fire(shootBehaviour);
        bc = (BlackmanCharacter)character;
        bc.GetIndex(out int index,out float angle);
        bc.BreakCharacter();
        // For example, index 1 with damage {20, 40, 80} and addDamage 5 gives a bodyDamage of 45.
        bodyDamage = damage[index] + (int)shootBehaviour.extraAttributes.addDamage;
        headDamage = (int)(bodyDamage * playerProperty.BulletHeadDamage);
        skill.GetBullet(this);
        Vector3 EndPos = Vector3.zero;
        CheckCollider(moveSpeed,ref EndPos);
        // If the ray hits no barrier or ground, the beam runs 25 units along moveSpeed.
        if (EndPos == Vector3.zero)
        {
            EndPos = transform.position + moveSpeed * 25;
        }
        float width = widths[index];
        main.startSizeYMultiplier = width;
        float height = Vector3.Distance(transform.position,EndPos);
        // The box spans from the muzzle to the end point along local x, so a 10-unit beam gets
        // size x 10 and center x 5.
        box.size = new Vector3(height, width, 2);
        box.center = new Vector3(height / 2, 0, 0);
        currentSpeed = 1;
        SoundManager.instance.Play("Blackman_hit0"+(index+1));
    }
    protected override void UpDate()
    {
        base.UpDate();
        // The collider can only hit during the first 0.2 seconds after firing.
        if (Time.time - fireTime >= 0.2f)
        {
            box.enabled = false;
        }
        if (Time.time - fireTime >= main.startLifetimeMultiplier)
        {
            Destroy();
        }
    }
    protected override void ClientUpdate()
    {
    }

    bool CheckCollider(Vector3 direction,ref Vector3 endPoint)
    {
        // The mask leaves out the Bullet layer, so the ray passes through other bullets.
        int mask = 1 << LayerMask.NameToLayer("Bullet");
        mask = ~mask;
        Physics.Raycast(transform.position, direction, out hit, 20, mask);
        if (hit.collider != null)
        {
            // A Barrier stops the beam and Ground also sets groundPoint; a Tower sets only
            // groundPoint, so the beam still extends to the default 25 units.
            if (hit.collider.CompareTag("Barrier"))
            {
                endPoint = hit.point;
                return true;
            }
            else if(hit.collider.CompareTag("Ground"))
            {
                groundPoint = hit.point;
                endPoint = hit.point;
            }
            else if (hit.collider.CompareTag("Tower"))
            {
                groundPoint = hit.point;
            }
        }
        return false;
    }
    protected override void InitBullet(ShootBehaviour shootBehaviour)
    {
        // fireTime is stamped before base.InitBullet, and UpDate measures both the collider window
        // and the lifetime from it.
        fireTime = Time.time;
        base.InitBullet(shootBehaviour);
        ((BlackmanCharacter)shootBehaviour.heroCharacter).AddBlackmanBullet(this);
    }
    protected override void CollisionGround(Collision col)
    {
        if (groundPoint.z == -100)
            return;
        hitPoint = groundPoint;
        isCollider = false;
        base.CollisionGround(col);
    }
    protected override void CollisionTower(Collision col)
    {
        // A tower on the shooter's own side, with the same x sign, is ignored.
        if (Mathf.Sign(col.transform.position.x) == Mathf.Sign(transform.position.x))
            return;
        isCollider = false;
        HitTower(col);
        TowerInfo tower = shootBehaviour.operation.isLeft? TowerManager.Instance.RightTower : TowerManager.Instance.LeftTower;
        // The effect sits at the opposing tower's x and takes the ground point's y and z.
        effect = GenericityPool<Effect>.GetGameObject("BattleGround", heroType, skin.TowerHit, new Vector3(tower.x, groundPoint.y, groundPoint.z),
         Quaternion.Euler(0, 0, 90 * Mathf.Sign(transform.position.x)));
        effect.Play(tower.transform);
        effect.transform.eulerAngles += new Vector3(0, 180, 0);
    }
    protected override void CollisionBody(Collision col)
    {
        hitPoint = hit.point;
        // The hit point is pushed 0.15 outward, so x 3 becomes 3.15 and x -3 becomes -3.15.
        hitPoint.x += Mathf.Sign(hitPoint.x) * 0.15f;
        canColliderHero = false;
        base.CollisionBody(col);
    }
    protected override void CollisionHead(Collision col)
    {
        hitPoint = hit.point;
        canColliderHero = false;
        base.CollisionHead(col);
    }
    protected override void Bleeding()
    {
        // Blood plays at x = -10.6 times the sign of the beam's x, on the opposite side from where
        // the beam starts.
        GenericityPool<Effect>.GetGameObject("BattleGround", "Common", "headshot_blood", new Vector3(-10.6f * Mathf.Sign(transform.position.x),0,0), Quaternion.identity).Play();
    }
    protected override void CollisionPaperBullet(Collision col)
    {

        Bullet bullet = col.collider.GetComponent<Bullet>();
        if (bullet == null)
        {
            Debug.LogError("bullet是空的");
            return;
        }
        bullet.OnCollisionBullet();
    }
    protected override void CollisionBullet(Collision col)
    {
        // Bullet-on-bullet contact is reported to BulletManager before the other bullet is told.
        BulletManager.Instance.OnColliderBullet(this);
        Bullet bullet = col.collider.GetComponent<Bullet>();
        if (bullet == null)
        {
            Debug.LogError("bullet是空的");
            return;
        }
        bullet.OnCollisionBullet();
    }
    /// <summary>
    /// A collision never ends the beam; only UpDate's lifetime check does.
    /// </summary>
    protected override void CollisionEnd(){}
}
