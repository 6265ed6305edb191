/*
 * Runs a bazooka explosion that deals damage in distance bands. GetThisBullet copies the firing
 * bullet's shooter, talents and move value, and SetProperty supplies the damage table; both are
 * meant to be called before Play. Play turns on the sphere trigger, starts the particles, parents
 * the effect and schedules a method named "Destroy" two seconds later. The first trigger contact
 * scans everything inside the sphere radius and handles each active collider by its tag. It then
 * turns the trigger off, so each Play resolves the blast once.
 */
using System.Collections.Generic;
using UnityEngine;

public class BazookaEffect : Effect
{
	private void Awake()
	{
		// The trigger collider is cached here because SetIndex and OnTriggerEnter read its radius.
		this.sphereCollider = base.GetComponent<SphereCollider>();
	}

	public override void Play(Transform parent)
	{
		this.sphereCollider.enabled = true;
		this.Ps.Play();
		base.transform.SetParent(parent);
		base.Invoke("Destroy", 2f);
	}

	public override void SetProperty(params int[] damage)
	{
		// Indexed by the band from SetIndex (0 to 2), so the array needs at least three entries.
		this.damage = damage;
	}

	public override void GetThisBullet(Bullet bullet)
	{
		this.playerShoot = bullet.playerShoot;
		this.move = bullet.Move;
		// The cast throws InvalidCastException for any bullet that is not a BazookaBullet.
		this.initialSB = ((BazookaBullet)bullet).initialSB;
		this.talentList = bullet.talentList;
		this.currentBullet = bullet;
	}

	private void ExecuteTalent(string tag, int damage, Bullet bullet)
	{
		// Each talent whose CanNotUseTalent check returns true for this tag, damage and bullet is
		// recorded in usedTalent and then executed.
		foreach (TalentBase talentBase in this.talentList)
		{
			if (talentBase.CanNotUseTalent(tag, (float)damage, bullet))
			{
				this.usedTalent.Add(talentBase);
				talentBase.ExecuteTalent();
			}
		}
	}

	private void ExecuteTalentAgain()
	{
		if (this.usedTalent.Count == 0)
		{
			return;
		}
		// Runs after TakeDamage, for the talents that ExecuteTalent recorded before the damage was
		// dealt.
		foreach (TalentBase talentBase in this.usedTalent)
		{
			talentBase.ExecuteTalentAgain();
		}
	}

	private void ResetTalent()
	{
		if (this.usedTalent.Count == 0)
		{
			return;
		}
		// Clears every recorded talent and then empties the list, so the next body starts with no
		// recorded talents.
		foreach (TalentBase talentBase in this.usedTalent)
		{
			talentBase.Clear();
		}
		this.usedTalent.Clear();
	}

	private int SetIndex(Vector3 vec)
	{
		float num = Vector3.Distance(base.transform.position, vec);
		// Splits the radius into three equal bands. With radius 6 the band width is 2, so distance
		// 3 gives band 1. Distance 7 gives 3, which is clamped to 2; OverlapSphere can return
		// colliders whose centre lies outside the radius.
		int num2 = (int)(num / (this.sphereCollider.radius / 3f));
		return (num2 <= 2) ? num2 : 2;
	}

	private void OnTriggerEnter(Collider col)
	{
		// Gathers every collider within the radius, not only the one that fired the trigger.
		Collider[] array = Physics.OverlapSphere(base.transform.position, this.sphereCollider.radius);
		ShootBehaviour shootBehaviour = null;
		foreach (Collider collider in array)
		{
			if (collider.gameObject.activeSelf)
			{
				int num = this.SetIndex(collider.transform.position);
				// The Buff and Body branches run only when no EnemyManager instance exists.
				if (collider.CompareTag("Buff") && EnemyManager.Instance == null)
				{
					// When connected, only a shooter whose operation is on the left side picks up
					// the buff.
					if (GameController.connected && this.currentBullet.shootBehaviour.operation.isLeft)
					{
						Buff component = collider.GetComponent<Buff>();
						component.AddBuffAndDestroy(this.currentBullet.shootBehaviour, 0f);
						Debug.LogWarning("HitTBUFF" + component.id);
					}
				}
				else if (collider.CompareTag("Body") && EnemyManager.Instance == null)
				{
					if (GameController.connected)
					{
						if (this.currentBullet.shootBehaviour.operation.isLeft)
						{
							// When connected, the hit is sent through Net_out.Hit with the
							// distance band instead of applying damage locally, and only from the
							// left-side shooter.
							Net_out.Hit(this.currentBullet.bulletID, HitBody.Body, collider.GetComponentInParent<ShootBehaviour>().operation.ServerLeft, this.currentBullet.ServerLeft, num, new int?(0));
						}
					}
					else
					{
						shootBehaviour = collider.GetComponentInParent<ShootBehaviour>();
						// Talents fire only against a body on the other side from the initial
						// shooter, but damage below is applied whatever the side.
						if (this.initialSB.operation.isLeft != shootBehaviour.operation.isLeft)
						{
							this.ExecuteTalent("Body", this.damage[num], this.currentBullet);
						}
						shootBehaviour.TakeDamage((float)this.damage[num], true, false, true);
						this.ExecuteTalentAgain();
						this.ResetTalent();
						StatisticaManager.Instance.StatisticaGold(true, this.currentBullet.shootBehaviour.hero.GetHero().HeroType, BonusType.MuiltHit, this.currentBullet.shootBehaviour.operation.isLeft);
						// A nonzero move value from the bullet also records a MoveHit statistic.
						if (this.move != 0)
						{
							StatisticaManager.Instance.StatisticaGold(true, this.currentBullet.shootBehaviour.hero.GetHero().HeroType, BonusType.MoveHit, this.currentBullet.shootBehaviour.operation.isLeft);
						}
						if (shootBehaviour == null)
						{
							StatisticaManager.Instance.StatisticaGold(false, this.currentBullet.shootBehaviour.hero.GetHero().HeroType, BonusType.MuiltHit, this.currentBullet.shootBehaviour.operation.isLeft);
						}
					}
				}
				else if (collider.CompareTag("Enemy"))
				{
					EnemyBase enemyByCollider = collider.GetEnemyByCollider();
					if (enemyByCollider == null || !enemyByCollider.isDisplay)
					{
						// Only this collider is skipped; the rest in the radius are still processed.
						continue;
					}
					// A collider whose switch is closed calls NotTakeDamage instead of taking
					// damage.
					if (collider.ColliderIsOpenSwitch())
					{
						enemyByCollider.TakeDamage((float)this.damage[num]);
					}
					else
					{
						enemyByCollider.NotTakeDamage();
					}
				}
				else if (collider.CompareTag("Vital"))
				{
					EnemyBase enemyByCollider2 = collider.GetEnemyByCollider();
					if (enemyByCollider2 == null || !enemyByCollider2.isDisplay)
					{
						continue;
					}
					if (collider.ColliderIsOpenSwitch())
					{
						// Vital hits double the band damage; for example damage[1] = 100 deals
						// 200.
						enemyByCollider2.TakeDamage((float)this.damage[num] * 2f);
					}
					else
					{
						enemyByCollider2.NotTakeDamage();
					}
				}
			}
		}
		// Disabling the trigger stops further trigger contacts until Play enables it again.
		this.sphereCollider.enabled = false;
	}

	[SerializeField]
	private SphereCollider sphereCollider;

	/// <summary>
	/// Damage for each distance band, nearest first, as given to SetProperty.
	/// </summary>
	private int[] damage;

	private PlayerShoot playerShoot;

	/// <summary>
	/// The shooter of the bullet, used to decide whether the target is on the other side.
	/// </summary>
	private ShootBehaviour initialSB;

	private Bullet currentBullet;

	public List<TalentBase> talentList;

	/// <summary>
	/// The talents that were triggered on the current body, kept between ExecuteTalent and
	/// ResetTalent.
	/// </summary>
	private List<TalentBase> usedTalent = new List<TalentBase>();

	/// <summary>
	/// The bullet's Move value; any value other than zero counts the hit as a moving hit.
	/// </summary>
	private int move;
}
