/*
 * Passes collisions from a child collider object on to its Bullet, but only for the seven tags
 * listed; Init must set the bullet before any collision arrives.
 */
using UnityEngine;

public class ColliderBullet : MonoBehaviour {
  private Bullet bullet;

  public ColliderBullet ( ) {
  }


  public void Init ( Bullet bullet ) {
    this.bullet = bullet;
  }


  public void OnCollisionEnter ( Collision collision ) {
    string tag = collision.collider.tag;
    if ( tag == "Tower" ||
         tag == "Ground" ||
         tag == "Head" ||
         tag == "Body" ||
         tag == "Bullet" ||
         tag == "PaperBullet" ||
         tag == "Ray" ) {
      bullet.OnCollisionEnter ( collision );
    }
  }
}
