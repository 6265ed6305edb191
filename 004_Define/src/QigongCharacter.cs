/*
 * Qigong's charge behaviour: while the aim slider is held at 1, timer grows up to aimTime[1], a
 * looping charge sound plays, a standby effect sits on the weapon point, and a stage effect on the
 * skill point is upgraded as thresholds are passed. Releasing only clears isApply, so the charge
 * level survives until a break or a call to Reset. GetIndex reports which stage the current timer
 * has reached.
 */
using UnityEngine;
using System.Collections;
public class QigongCharacter : HeroCharacter {
    int storageIndex;

    public Effect effect;
    int effectIndex;

    float timer;

    float[] aimTime;

    // 储气点
    Transform standbyPos;
    // 储气特效
    Effect standbyEffect;

    public Vector3[] size;

    AudioSource audioSource;
    public QigongCharacter(ShootBehaviour sb) : base(sb) {
        audioSource = sb.gameObject.AddComponent<AudioSource>();
        audioSource.loop = true;
        // With playOnAwake set, enabling this disabled source later starts the looping clip.
        audioSource.playOnAwake = true;
        audioSource.enabled = false;
        size = new Vector3[]{
            new Vector3(0.5f,0.5f,0.5f),
            new Vector3(0.8f,0.8f,0.8f),
            new Vector3(1f,1f,1f)
        };

        // The clip is assigned by a coroutine that waits each frame until the hero's
        // loadSoundsFinish is true.
        Singleton<CoroutineManager>.Instance.StartCoroutine(SetAudioClip());

        // Requires a QigongModelSetting with at least two weapArray entries; the second is the
        // standby effect anchor.
        standbyPos = sb.GetComponent<QigongModelSetting>().weapArray[1].transform;
        aimTime = new float[2];
        aimTime[0] = sb.playerProperty.AimLineASX;
        aimTime[1] = sb.playerProperty.AimLineMaxAsTime;
        aimTime[0] = Data.BulletInfo.StorageSet[1];
        aimTime[1] = Data.BulletInfo.StorageSet[2];

        // Starts at 1: the first upgrade check is against aimTime[1], since the first-stage effect
        // is picked directly by SavingsEffectShow.
        effectIndex = 1;

        timer = 0;
    }

    IEnumerator SetAudioClip() {
        while(!shootBehaviour.hero.loadSoundsFinish) {
            yield return null;
        }
        audioSource.clip = SoundManager.instance.GetAudioClip("Qigong_Spiral_Charging");
    }

    public override void ApplyCharacter() {
        if(shootBehaviour.slider != 1 && timer == 0) {
            return;
        }
        if(shootBehaviour.slider == 1) {
            if (!isApply) isApply = true;
            if(!audioSource.enabled) {
                audioSource.enabled = true;
            }
            if (moveBehaviour.playerOperationPanel) {
                moveBehaviour.playerOperationPanel.OpenStorageShow(shootBehaviour.isEnable);

                float remainTime = storageIndex > 0 ? timer - aimTime[storageIndex - 1] : timer;
                float totalTime = storageIndex > 0 ? aimTime[storageIndex] - aimTime[storageIndex - 1] : aimTime[storageIndex];
                moveBehaviour.playerOperationPanel.SetStorageShow(storageIndex, remainTime / totalTime, shootBehaviour.isEnable);
            }
            timer += Time.deltaTime;
            if(timer > aimTime[1]) {
                timer = aimTime[1];
            }
            
            if(standbyEffect == null) {
                standbyEffect = GenericityPool<Effect>.GetGameObject("BattleGround", HeroType.Qigong.ToString(), "Qigong_Standby",
                    standbyPos.position, Quaternion.identity);
                standbyEffect.PlayAndDontDestroy(standbyPos);
            }
            // While timer is under aimTime[0], SavingsEffectShow finds no stage and effect stays
            // null, so this retries each frame.
            if(effect == null) {
                SavingsEffectShow();
                if(effect != null) {
                    effect.PlayAndDontDestroy(shootBehaviour.skillPos);
                    effect.transform.localScale = Vector3.one;
                    SoundManager.instance.Play("focusEnergy");
                }
            }
            else {
                if(effectIndex < aimTime.Length) {
                    // Crossing aimTime[1] drops the stage-1 effect, and next frame
                    // SavingsEffectShow takes the stage-2 one; with {1, 2}, FocusEnergy_01 appears
                    // at 1 s and FocusEnergy_02 at 2 s, with no further swaps once effectIndex
                    // reaches 2.
                    if(timer >= aimTime[effectIndex]) {
                        effectIndex++;
                        GenericityPool<Effect>.SaveGameObject(effect);
                        effect = null;
                    }
                }
            }
        }
        else {
            isApply = false;
            if (isBreak)
                BreakCharacter();
        }
    }

    public override void BreakCharacter() {
        isApply = false;
        Reset();
        isbreak = false;
    }

    void SavingsEffectShow() {
        //储气显示
        for(int i = aimTime.Length - 1;i >= 0;i--) {
            if(timer >= aimTime[i]) {
                storageIndex = Mathf.Min(i + 1, aimTime.Length - 1);
                if (moveBehaviour.playerOperationPanel) {
                    GenericityPool<Effect>.GetGameObject("BattleGround", "Common", "Aim_powerUp_Eff", moveBehaviour.playerOperationPanel.storageShow.transform.position, Quaternion.identity).Play(null, 1);
                }
                effect = GenericityPool<Effect>.GetGameObject("BattleGround", "Common", "FocusEnergy_0" + (i + 1),
                    shootBehaviour.skillPos.position + new Vector3(0, 0.3f, 0), Quaternion.identity);
                break;
            }
        }
    }
    /// <summary>
    /// Returns the index of the first threshold not yet reached, or 2 when all are; with {1, 2},
    /// timer 0.5 gives 0, 1.5 gives 1 and 2 gives 2.
    /// </summary>
    public void GetIndex( out int _index) {
        int index = 2;
        for (int j = 0; j < aimTime.Length; j++) {
            if (this.timer < aimTime[j]) {
                index = j;
                break;
            }
        }
        _index = index;
    }

  

    /// <summary>
    /// Destroys both effects rather than pooling them, silences the audio and returns the counters
    /// to their starting values, with effectIndex back at 1.
    /// </summary>
    public void Reset() {
        if(effect != null) {
            effect.Destroy();
        }
        if (standbyEffect != null) {
            standbyEffect.Destroy();
        }
        if(audioSource.enabled) {
            audioSource.enabled = false;
        }
        standbyEffect = null;
        effect = null;
        effectIndex = 1;
        timer = 0;
        storageIndex = 0;
    }
}
