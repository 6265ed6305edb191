/*
 * Runs a bowman's charge while the shooter's slider is 1, in one of two modes. With isTriggerSkill
 * set, it jumps straight to full charge: all bars are filled once and the top-level effect is
 * shown, without advancing the timer. Otherwise it advances the timer, feeds the charge bar, plays
 * a start sound once, and swaps pooled effects as the two StorageSet thresholds pass, counting
 * reached levels in index. On release it stops the sound, returns the effect and resets the timer
 * and counters; BreakCharacter does the same and also clears index.
 */
using UnityEngine;

public class BowmanCharacter : HeroCharacter {
    int storageIndex = 0;
    float[] aimTime;    //aimtime中为蓄力时间；0开始，1+=（down-0），2+=（down-0）三个值，
    float timer;                //当前蓄力时间；
    bool isPlaySound = false;         //是否开始播放音效；
    public int index;
    Effect effect = null;
    int effectIndex = 1;
    public bool isTriggerSkill = false;
    public bool skillEffectShow;


    /// <summary>
    /// projectileEffect为当前角色的默认子弹ID，skillProjectileEffect为当前角色技能子弹ID；
    /// </summary>
    public BowmanCharacter(ShootBehaviour sb):base(sb)
    {
        index = 0;
		effectIndex = 1;
		effect = null;
        isPlaySound = false;
        skillEffectShow = false;

        aimTime = new float[2];
        aimTime[0] = Data.BulletInfo.StorageSet[1];
        aimTime[1] = Data.BulletInfo.StorageSet[2];
        isTriggerSkill = false;
    }

    public override void ApplyCharacter()
    {
        // Nothing to do when not charging and a release has already zeroed the timer.
        if (shootBehaviour.slider != 1 && timer == 0)
        {
            return;
        }
        if (shootBehaviour.slider == 1)
        {
            if(!isApply)
            {
                isApply = true;
            }
            if (moveBehaviour.playerOperationPanel)
            {
                moveBehaviour.playerOperationPanel.OpenStorageShow(shootBehaviour.isEnable);
            }
            if (isTriggerSkill)
            {
                // index is forced to aimTime.Length, which also names the effect spawned below
                // FocusEnergy_02.
                if (index != aimTime.Length)
                {
                    index = aimTime.Length;
                }
                // skillEffectShow limits the bar fill and power-up effect to the first frame of
                // skill mode.
                if (moveBehaviour.playerOperationPanel && skillEffectShow == false)
                {
                    skillEffectShow = true;
                    for (int i = 0; i <= aimTime.Length - 1; i++)
                    {
                        moveBehaviour.playerOperationPanel.SetStorageShow(i, 1, shootBehaviour.isEnable);
                    }
                    GenericityPool<Effect>.GetGameObject("BattleGround", "Common", "Aim_powerUp_Eff", moveBehaviour.playerOperationPanel.storageShow.transform.position, Quaternion.identity).Play();
                }
                if (effect == null)
                {
                    effect = GenericityPool<Effect>.GetGameObject("BattleGround", "Common", "FocusEnergy_0" + index, shootBehaviour.skillPos.position + new Vector3(0, 0.3f, 0), Quaternion.identity);
                    effect.PlayAndDontDestroy(shootBehaviour.skillPos);
                    effect.transform.localScale = Vector3.one;
                    SoundManager.instance.Play("focusEnergy");
                }
            }
            else
            {
                timer += Time.deltaTime;
                if (moveBehaviour.playerOperationPanel)
                {
                    float superb;   //蓄力时间
                    float bcb;  //最大蓄力Duration
                    // Progress inside the current level. With thresholds 1 and 2, storageIndex 0
                    // and timer 0.4 give 0.4 / 1. After the first level, storageIndex 1 and timer
                    // 1.6 give 0.6 / 1.
                    superb = storageIndex > 0 ? timer - aimTime[storageIndex - 1] : timer;
                    bcb = storageIndex > 0 ? aimTime[storageIndex] - aimTime[storageIndex - 1] : aimTime[storageIndex];
                    moveBehaviour.playerOperationPanel.SetStorageShow(storageIndex, superb / bcb, shootBehaviour.isEnable);
                }
                if (!isPlaySound)
                {
                    SoundManager.instance.Play("Bowman_fireon");
                    isPlaySound = true;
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
                    // Passing the next threshold returns the current effect to the pool, so the
                    // next frame SavingsEffectShow spawns the higher one. effectIndex starts at 1
                    // and stops at aimTime.Length, so this happens once per charge.
                    effectIndex++;
                    GenericityPool<Effect>.SaveGameObject(effect);
                    effect = null;
                }
            }
        }
        else
        {
            isApply = false;
            if (isPlaySound)
            {
                SoundManager.instance.Stop();
                isPlaySound = false;
            }
            if (effect != null)
            {
				GenericityPool<Effect>.SaveGameObject(effect);
				effect = null;
            }
            // index survives a normal release, so the level reached can still be read; only a
            // requested break clears it.
            if (isBreak)
            {
                index = 0;
                isbreak = false;
            }
            storageIndex = 0;
            effectIndex = 1;
            // Zeroing the timer here makes the next idle frame return at the top.
            timer = 0;
        }
    }

    void SavingsEffectShow()
    {
        // The highest reached threshold wins. With no threshold reached, effect stays null and the
        // next frame retries. Each hit also raises index by one, so index counts levels reached.
        for (int i = aimTime.Length - 1; i >= 0; i--)
            if (timer >= aimTime[i])
            {
                storageIndex = Mathf.Min(i + 1, aimTime.Length - 1);
                if (moveBehaviour.playerOperationPanel)
                {
                    GenericityPool<Effect>.GetGameObject("BattleGround", "Common", "Aim_powerUp_Eff", moveBehaviour.playerOperationPanel.storageShow.transform.position, Quaternion.identity).Play();
                }
                effect = GenericityPool<Effect>.GetGameObject("BattleGround", "Common", "FocusEnergy_0" + (i + 1), shootBehaviour.skillPos.position + new Vector3(0, 0.3f, 0), Quaternion.identity);
                index++;
                break;
            }
    }

    public override void BreakCharacter()
    {
        isApply = false;
        if (isPlaySound)
        {
            SoundManager.instance.Stop();
            isPlaySound = false;
        }
        if (effect != null)
        {
            GenericityPool<Effect>.SaveGameObject(effect);
            effect = null;
        }
        index = 0;
        isbreak = false;
		effectIndex = 1;
		timer = 0;
		storageIndex = 0;
    }
}
