/*
 * Runs a hero's charge while the shooter's slider is 1. Each frame it advances a timer capped at
 * the second StorageSet threshold, feeds the charge bar, and steps the pooled charge effect up as
 * thresholds pass. When slider is 2, it spawns a charge effect at the fire point once.
 * BreakCharacter returns every effect and resets the timer and levels. GetIndex reports the level
 * reached, and AddBlackmanBullet keeps a list without duplicates.
 */
using UnityEngine;
using System.Collections.Generic;

public class BlackmanCharacter : HeroCharacter
{
    int storageIndex = 0;
    float timer = 0f;
    float[] aimTime;    //aimtime中为蓄力时间，0开始，1+=（down-0），2+=（down-0）三个值，
    public Effect effect;
    int effectIndex;
    bool isPlaySound = false;
    Effect aimEffect = null;

    List<Vector3> linePos = new List<Vector3>();
    List<BlackmanBullet> blackmanBullets = new List<BlackmanBullet>();
    public BlackmanCharacter(ShootBehaviour sb) : base(sb)
    {
        effectIndex = 1;
        aimTime = new float[2];
        aimTime[0] = sb.playerProperty.AimLineASX;
        aimTime[1] = sb.playerProperty.AimLineMaxAsTime;
        aimTime[0] = Data.BulletInfo.StorageSet[1];
        aimTime[1] = Data.BulletInfo.StorageSet[2];
    }

    public override void ApplyCharacter()
    {
        // Idle when not charging and the timer is zero. In this class only BreakCharacter zeroes
        // the timer, so frames after a release keep reaching the else branch until BreakCharacter
        // runs.
        if (shootBehaviour.slider != 1 && timer == 0)
        {
            return;
        }
        if (shootBehaviour.slider == 1)
        {
            if (!isApply)
            {
                isApply = true;
            }
            if (moveBehaviour.playerOperationPanel)
            {
                moveBehaviour.playerOperationPanel.OpenStorageShow(shootBehaviour.isEnable);
                // Progress within the current level. With thresholds 1 and 2, storageIndex 1 and
                // timer 1.5, a is 0.5 and b is 1, so the bar shows 0.5.
                float a = storageIndex > 0 ? timer - aimTime[storageIndex - 1] : timer;
                float b = storageIndex > 0 ? aimTime[storageIndex] - aimTime[storageIndex - 1] : aimTime[storageIndex];
                moveBehaviour.playerOperationPanel.SetStorageShow(storageIndex, a / b, shootBehaviour.isEnable);
            }
            timer += Time.deltaTime;
            if (timer > aimTime[1])
            {
                timer = aimTime[1];
            }
            if (effect == null)
            {
                SavingsEffectShow();
                if (effect != null)
                {
                    effect.PlayAndDontDestroy(shootBehaviour.skillPos);
                    effect.transform.localScale = Vector3.one;
                    SoundManager.instance.Play("focusEnergy");
                }
            }
            else if (effectIndex < aimTime.Length && timer >= aimTime[effectIndex])
            {
                // Once the next threshold is passed, the current effect goes back to the pool, so
                // the next frame's SavingsEffectShow spawns the higher level. effectIndex stops at
                // aimTime.Length, so this happens once per charge.
                effectIndex++;
                GenericityPool<Effect>.SaveGameObject(effect);
                effect = null;
            }
        }
        else
        {
            isApply = false;
            if (shootBehaviour.slider == 2 && aimEffect == null)
            {
                aimEffect = GenericityPool<Effect>.GetGameObject("BattleGround", HeroType.Blackman.ToString(), "Blackman_Charge", shootBehaviour.firePoint.position, Quaternion.identity);
                aimEffect.PlayAndDontDestroy(shootBehaviour.firePoint);
                aimEffect.transform.localEulerAngles = Vector3.zero;
            }
	        if (isBreak)
            {
                BreakCharacter();
            }
        }
    }

    public void GetIndex(out int _index, out float _timer)      //得到当前索引，表示蓄力等级
    {
        // Returns the first threshold the timer has not reached, or 2 when past both. With
        // thresholds 1 and 2, timer 0.5 gives 0, 1.5 gives 1, and the capped 2 gives 2.
        int index = -1;
        for (int i = 0; i < aimTime.Length; i++)
        {
            if (timer < aimTime[i])
            {
                index = i;
                break;
            }
        }
        _index = index == -1 ? 2 : index;
        _timer = timer;
    }

    public void AddBlackmanBullet(BlackmanBullet bullet)
    {
        if (!blackmanBullets.Contains(bullet))
            blackmanBullets.Add(bullet);
    }



    void SavingsEffectShow()
    {
        // Scans from the top threshold down so the highest one reached wins. Below the first
        // threshold, effect stays null and the caller retries next frame.
        for (int i = aimTime.Length - 1; i >= 0; i--)
            if (timer >= aimTime[i])
            {
                storageIndex = Mathf.Min(i + 1, aimTime.Length - 1);
                if (moveBehaviour.playerOperationPanel)
                {
                    GenericityPool<Effect>.GetGameObject("BattleGround", "Common", "Aim_powerUp_Eff", moveBehaviour.playerOperationPanel.storageShow.transform.position, Quaternion.identity).Play();
                }
                effect = GenericityPool<Effect>.GetGameObject("BattleGround", "Common", "FocusEnergy_0" + (i + 1), shootBehaviour.skillPos.position + new Vector3(0, 0.3f, 0), Quaternion.identity);
                break;
            }
    }

    public override void BreakCharacter()
    {
        isApply = false;
        timer = 0;
        storageIndex = 0;
        effectIndex = 1;
        if (effect != null)
        {
            GenericityPool<Effect>.SaveGameObject(effect);
            effect = null;
        }
        if (aimEffect != null)
        {
            aimEffect.Destroy();
            aimEffect = null;
        }
        isbreak = false;
    }
}
