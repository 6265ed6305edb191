/*
 * Bleed debuff. From Awake it calls Bleed every second, taking buffValue from the attached Health
 * as type 1 damage and removing itself once elapsed seconds reach buffTime; Init copies both
 * values from a NinjiaCharacter and throws if it is null.
 */
using UnityEngine;

public class NinjiaBleedBuff : MonoBehaviour {
  private Health hp;
  private float num; //过去了几秒
  private float interval; //过去每一秒
  private float buffTime;
  private float buffValue;

  public NinjiaBleedBuff ( ) {
  }

  private void Awake ( ) {
    num = 0;
    interval = 1f;
    hp = GetComponent<Health> ( );
    InvokeRepeating ( "Bleed", 0, interval ); //每秒减一次血
  }

  public void Init ( NinjiaCharacter nc ) {
    if ( nc == null ) {
      throw new System.Exception ( nc + "is null" );
    }

    buffTime = nc.buffTime;
    buffValue = nc.buffValue;
  }

  private void Bleed ( ) {
    if ( !gameObject.activeSelf ) {
      return;
    }

    hp.TakeDamageFromDeBuff ( buffValue, 1 ); //1是其他状态的造成的血量减少
    num += interval;
    if ( num >= buffTime ) {
      Destroy ( this );
    }
  }
}
