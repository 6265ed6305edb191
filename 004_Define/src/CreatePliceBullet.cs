/*
 * Spawns bullets for a shooter during the police strafe skill. CharacterBullet ignores a repeat of
 * the last index; offline it fixes the aim at index 0 and jitters later shots, and online it only
 * creates a bullet when slider is 2. Update ends the strafe aim early once two or more skill
 * bullets are spent while the shooter's magazine is full.
 */
using UnityEngine;

public class CreatePliceBullet : MonoBehaviour {
  private ShootBehaviour shootBeaviour;
  private int serverIndex;
  private PoliceStrafeAim psa;
  private PoliceStrafeSkill _policeSkill;

  /// <summary>
  /// The as-cast gives null when heroSkill is not a PoliceStrafeSkill; in that case it is tried
  /// again on every access.
  /// </summary>
  private PoliceStrafeSkill policeSkill {
    get {
      if ( _policeSkill == null ) {
        _policeSkill = shootBeaviour.heroSkill as PoliceStrafeSkill;
      }

      return _policeSkill;
    }
  }

  ///index用来关掉上一次的子弹
  private int index = -1;

  public void Init ( ShootBehaviour sb ) {
    this.shootBeaviour = sb;
  }

  public void ResetIndex ( ) {
    index = -1;
    serverIndex = 0;
  }

  private void CharacterBullet ( int param ) {
    if ( index == param ) {
      return;
    }

    index = param;
    //单机
    if ( !GameController.connected ) {
      //玩家射击初始角度
      Vector3 tempAngle;
      if ( index == 0 ) {
        shootBeaviour.FireAngle = shootBeaviour.aimLine.transform.eulerAngles;
        tempAngle = shootBeaviour.FireAngle;
      } else {
        tempAngle = shootBeaviour.FireAngle;
        // Random.Range with int arguments excludes the upper bound, so the offset is -2, -1, 0 or
        // 1 degrees.
        shootBeaviour.FireAngle.z =
          tempAngle.z + Random.Range ( -2, 2 );
      }

      shootBeaviour.FirePoint = shootBeaviour.firePoint.position;
      if ( index == 0 ) {
        // Only index 0 uses up ammo and plays the fire sound; an empty magazine stops the shot
        // before any bullet is created.
        if ( shootBeaviour.currentBulletNum <= 0 ) {
          return;
        }

        shootBeaviour.SetBulletNum ( );
        //播放子弹音效
        SoundManager.instance.Play ( shootBeaviour.bulletSkin.FireSound );
      }

      shootBeaviour.CreateBullet ( );
      // Puts back the angle from before the jitter, so offsets do not build up over calls.
      shootBeaviour.FireAngle = tempAngle;
    } else if ( shootBeaviour.slider == 2 ) {
      shootBeaviour.CreateBullet ( );
    }
  }


  private void Update ( ) {
    if ( policeSkill.currentBulletNum == 0 ) {
      return;
    }

    //当军警发送“结束子弹发射”指令时要做的事（在子弹没打完的情况下，直接切换到普通子弹）
    if ( policeSkill.currentBulletNum > 0 &&
         policeSkill.currentBulletNum <=
         policeSkill._currentBulletNum - 2 &&
         shootBeaviour.currentBulletNum ==
         shootBeaviour.bulletCapacity ) {
      if ( ! psa ) {
        psa = GetComponent<PoliceStrafeAim> ( );
      }

      psa.End ( false );
    }
  }

  private void SetPoliceSkillBullet ( ) {
    policeSkill.currentBulletNum--;
  }
}
