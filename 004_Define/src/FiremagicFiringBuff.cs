/*
 * Burn debuff attached to a hit character. Init stores the charge level as a tick count, registers
 * a target with the silence skill, plays a sound and pins a pooled flame effect at skillPos. Start
 * calls Execute every second; each tick deals buffValue as type 3 debuff damage and, offline,
 * spends skill energy once while the skill is open. It ends after the tick count or when HP drops
 * to zero: it unregisters, waits a second, then removes the effect and itself.
 */
using System.Collections;
using UnityEngine;

public class FiremagicFiringBuff : MonoBehaviour {
  private float num; //噴火buff次數
  private float currentNum;
  private float invertal; //噴火buff延時
  private ShootBehaviour Sb;
  private float buffValue;
  private FiremagicSilenceSkill skill;
  private Effect effect;
  private bool isEnable = true;

  public FiremagicFiringBuff ( ) {
  }

  private void Start ( ) {
    // Init runs straight after AddComponent, before Start, so invertal is already 1 here.
    InvokeRepeating ( "Execute", 0, invertal );
  }

  public void Init ( int index, FiremagicCharacter fc,
    FiremagicSilenceSkill skill ) {
    if ( fc == null ) {
      throw new System.Exception ( "FiremagicCharacter   is null" );
    }

    if ( skill != null ) {
      this.skill = skill;
    }

    skill.AddFiringTarget ( );
    buffValue = fc.buffValue;
    invertal = 1f;
    SoundManager.instance.Play ( "Firemagic_dot" ); //噴火sound
    // Ticks equal level index plus one: index 0 gives one tick, index 2 gives three.
    num = index = index + 1;
    Sb = GetComponent<ShootBehaviour> ( );

    //火焰燃烧特效
    effect = GenericityPool<Effect>.GetGameObject ( "BattleGround",
      HeroType.Firemagic.ToString ( ), "Firemagic_Debuff", Sb.skillPos.position + new Vector3 ( 0,0.2f, 0 ),
      Quaternion.identity );
    effect.PlayAndDontDestroy ( Sb.skillPos );
  }

  private void Execute ( ) {
    if ( !gameObject.activeSelf || !isEnable ) {
      return;
    }

    currentNum++;
    if ( skill != null && skill.isTrigger == SkillState.Open &&
         !skill.isfiring ) {
      if ( GameController.connected ) {
        //服务置器减去
      } else {
        Sb.moveBehaviour.ConsumeEnergy ( skill.energy );
      }

      skill.isfiring = true;
    }

    Sb.TakeDamageFromDeBuff ( buffValue, 3 );
    if ( currentNum >= num || Sb.currnetHp <= 0 ) {
      StartCoroutine ( Destroy ( ) );
    }
  }

  private IEnumerator Destroy ( ) {
    // Cleared first, so Execute ticks that land during the one-second wait do nothing.
    isEnable = false;
    skill.ReduceFiringTarget ( );
    yield return new WaitForSeconds ( 1 );
    effect.Destroy ( );
    Destroy ( this );
  }
}
