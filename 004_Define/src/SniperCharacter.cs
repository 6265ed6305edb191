/*
 * Sniper's charge behaviour: while the aim slider is held at 1, timer runs toward maxTime, the aim
 * line's scale grows at the configured rate, and charge effects step through two stages at half of
 * maxTime and 0.1 s before it. Releasing restores the aim line scale and clears the stages and the
 * pooled effect, but keeps timer unless a break is pending.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SniperCharacter : HeroCharacter {
    private int storageIndex;

    private Transform line;
    public float timer;
    public float maxTime;
    public float addDamage;
    private Vector3 local;

    private int effectIndex;
    private float[] aimTime;

    private Effect effect;
    public SniperCharacter(ShootBehaviour sb):base(sb) {
        timer = 0;
        line = shootBehaviour.aimLine.transform;
        maxTime = Data.WeaponInfo.AimLineMaxAsTime;
        addDamage = Data.BulletInfo.BulletBodyDmgAS;
        // Growth per second for the aim line scale; z is 0, so only x and y grow.
        local = new Vector2(Data.WeaponInfo.AimLineASX, Data.WeaponInfo.AimLineASY);
        // Stage thresholds; e.g. maxTime 2 gives {1, 1.9}.
        aimTime = new float[2] { maxTime / 2f, maxTime - 0.1f };
        effectIndex = 0;
    }

    public override void ApplyCharacter() {
        if(shootBehaviour.slider != 1 && timer == 0) {
            return;
        }
            if(shootBehaviour.slider == 1) {
            if (!isApply)isApply = true;
            if (moveBehaviour.playerOperationPanel) {
                moveBehaviour.playerOperationPanel.OpenStorageShow(shootBehaviour.isEnable);

                float remainTime = storageIndex > 0 ? timer - aimTime[storageIndex - 1] : timer;
                float totalTime = storageIndex > 0 ? aimTime[storageIndex] - aimTime[storageIndex - 1] : aimTime[storageIndex];
                moveBehaviour.playerOperationPanel.SetStorageShow(storageIndex, remainTime / totalTime, shootBehaviour.isEnable);
            }
            // Checked before adding, so timer can pass maxTime by up to one frame's delta.
            if (timer <= maxTime) {
                timer += Time.deltaTime;
                line.localScale += local * Time.deltaTime;
            }
            if (effect == null) {
                SavingsEffectShow();
            }
            else {
                if(effectIndex < aimTime.Length) {

                    // Releases the effect 0.1 s before the next threshold so SavingsEffectShow can
                    // show the next stage; with {1, 1.9} the stage-1 effect goes at 1.8 and
                    // FocusEnergy_02 appears at 1.9.
                    if (timer >= aimTime[effectIndex] - 0.1f) {
                        GenericityPool<Effect>.SaveGameObject(effect);
                        effect = null;                   
                    }
                }
            }
        }
        else {
            line.localScale = new Vector3(Data.WeaponInfo.AimLineX, Data.WeaponInfo.AimLineY, 1);
            isApply = false;
            effectIndex = 0;
            storageIndex = 0;
            // timer is cleared only on a break, so after an ordinary release this branch keeps
            // running every frame.
            if (isBreak) {
                timer = 0;
                isbreak = false;

            }
            if(effect != null) {
                GenericityPool<Effect>.SaveGameObject(effect);
                effect = null;
            }
        }
    }

    /// <summary>
    /// Shows the effect for the current stage once timer reaches its threshold, then advances
    /// effectIndex; storageIndex is capped at 1.
    /// </summary>
    void SavingsEffectShow() {
        if(effectIndex < aimTime.Length) {
            if(timer >= aimTime[effectIndex]) {
                storageIndex = Mathf.Min(effectIndex + 1, aimTime.Length - 1);
                if (moveBehaviour.playerOperationPanel) {
                    GenericityPool<Effect>.GetGameObject("BattleGround", "Common", "Aim_powerUp_Eff", moveBehaviour.playerOperationPanel.storageShow.transform.position, Quaternion.identity).Play(null, 1);
                }
                effect = GenericityPool<Effect>.GetGameObject("BattleGround", "Common", "FocusEnergy_0" + (effectIndex + 1),
                    shootBehaviour.skillPos.position + new Vector3(0, 0.3f, 0), Quaternion.identity);
                effect.PlayAndDontDestroy(shootBehaviour.skillPos);
                effect.transform.localScale = Vector3.one;
                SoundManager.instance.Play("focusEnergy");
                effectIndex++;
            }
        }


    }


    /// <summary>
    /// Does the same reset as a release with a pending break, including clearing timer.
    /// </summary>
    public override void BreakCharacter() {
        line.localScale = new Vector3(Data.WeaponInfo.AimLineX, Data.WeaponInfo.AimLineY, 1);
        isApply = false;
        effectIndex = 0;
        storageIndex = 0;
        timer = 0;
        isbreak = false;
        if (effect != null) {
            GenericityPool<Effect>.SaveGameObject(effect);
            effect = null;
        }
    }

}
