/*
 * Police bullet with a trail. Init finds the TrailRenderer and, only when online, adds a child
 * with a small capsule collider along local x whose hits ColliderBullet forwards back here. Fire
 * turns the trail on and OnDisable clears it.
 */
using UnityEngine;

public class PoliceBullet : Bullet {
  public TrailRenderer tr;

  public PoliceBullet ( ) {
    bulletType = BulletType.Bullet;
  }


  protected override void Init ( ) {
    tr = GetComponent<TrailRenderer> ( );
    if ( GameController.connected ) {
      GameObject collider = new GameObject ( "ColliderBullet" );
      collider.transform.SetParent ( transform );
      collider.transform.localPosition = Vector3.zero;
      collider.transform.localEulerAngles = Vector3.zero;
      collider.AddComponent<ColliderBullet> ( ).Init ( this );
      CapsuleCollider cc = collider.AddComponent<CapsuleCollider> ( );
      cc.direction = 0;
      cc.radius = 0.05f;
      cc.height = 0.2f;
    }
  }

  public override void Fire ( ShootBehaviour shootBehaviour ) {
    base.Fire ( shootBehaviour );
    tr.enabled = true;
  }

  private void OnDisable ( ) {
    tr.Clear ( );
  }
}
