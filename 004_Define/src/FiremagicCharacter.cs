/*
 * Runs the fire mage's charge while the shooter's slider is 1, in the same way as the other
 * charging heroes. A timer capped at the second StorageSet threshold feeds the charge bar and
 * steps the pooled charge effect up as thresholds pass, with index counting levels reached. It
 * also owns a looping AudioSource added to the shooter's GameObject; a coroutine fills in its clip
 * once hero sounds load, and its enabled flag marks a charge in progress. A fire effect stays
 * attached to the aim line from construction on.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FiremagicCharacter : HeroCharacter {

    int storageIndex = 0;
    float timer;
    float[] aimTime;    //aimtime中为蓄力时间；0开始，1+=（down-0），2+=（down-0）三个值，
    float aimSpace;     //单个发射间隔时间；与蓄力大小比例无关
    public Vector3[] size;
    AudioSource audio;
    Effect effect;
    Effect weaponEffect;
    public int index;
    public int effectIndex;
    public float buffTime;
    public float buffValue;

    public FiremagicCharacter(ShootBehaviour sb) :base(sb)
    {
        buffTime = sb.playerProperty.BuffTime;
        buffValue = sb.playerProperty.BuffValue;
        index = 0;
        effectIndex = 1;
        timer = 0;
        aimSpace = sb.playerProperty.AimLineMaxAsTime / 2;
        size = new Vector3[] { new Vector3(0.5f, 0.5f, 0.5f), new Vector3(0.8f, 0.8f, 0.8f), new Vector3(1.0f, 1.0f, 1.0f) };
        aimTime = new float[2];
        aimTime[0] = Data.BulletInfo.StorageSet[1];
        aimTime[1] = Data.BulletInfo.StorageSet[2];
        // The audio starts disabled and is only switched on by ApplyCharacter during a charge; the
        // clip may still be empty then if sounds have not finished loading.
        audio = sb.gameObject.AddComponent<AudioSource>();
        Singleton<CoroutineManager>.Instance.StartCoroutine(SetAudioClip());
        audio.loop = true;
        audio.enabled = false;
        effect = null;
        if(weaponEffect == null)
        {
            // The weapon effect is offset by 0.15 * playerNormal on the x axis from the aim line
            // and follows it.
            weaponEffect = GenericityPool<Effect>.GetGameObject("BattleGround", HeroType.Firemagic.ToString(), "Firemagic_WeaponFire", shootBehaviour.aimLine.transform.position - new Vector3(0.15f * shootBehaviour.playerNormal, 0f, 0), Quaternion.identity);
            weaponEffect.PlayAndDontDestroy(shootBehaviour.aimLine.transform);
        }
    }

    public override void ApplyCharacter()
    {
        // Idle once a release has zeroed the timer.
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
            if (!audio.enabled)
            {
                audio.enabled = true;
            }
            if (moveBehaviour.playerOperationPanel)
            {
                moveBehaviour.playerOperationPanel.OpenStorageShow(shootBehaviour.isEnable);
                // Progress within the current level. With thresholds 1 and 2, storageIndex 1 and
                // timer 1.25, a is 0.25 and b is 1, so the bar shows 0.25.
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
                // Returning the effect on a threshold lets the next frame spawn the next level's
                // effect. effectIndex rises from 1 to aimTime.Length, so this happens once per
                // charge.
                effectIndex++;
                GenericityPool<Effect>.SaveGameObject(effect);
                effect = null;
            }
        }
        else
        {
            isApply = false;
            // audio.enabled is only true on the first frame after a charge, so this reset runs
            // once per release; index is kept unless a break was requested.
            if (audio.enabled)
            {
                timer = 0;
                audio.enabled = false;
                if (effect != null)
                {
                    GenericityPool<Effect>.SaveGameObject(effect);
                    effect = null;
                }
                if (isBreak)
                {
                    index = 0;
                    isbreak = false;
                }
                effectIndex = 1;
                storageIndex = 0;
            }
        }
    }

    IEnumerator SetAudioClip()
    {
        // Polls each frame until the hero's sounds are loaded before taking the loop clip.
        while (!shootBehaviour.hero.loadSoundsFinish)
        {
            yield return null;
        }
        audio.clip = SoundManager.instance.GetAudioClip("Firemagic_aim_loop");
    }

    void SavingsEffectShow()
    {
        // Takes the highest reached threshold, raises index by one and picks its effect. Below the
        // first threshold nothing is spawned and the caller retries next frame.
        for (int i = aimTime.Length - 1; i >= 0; i--)
            if (timer >= aimTime[i])
            {
                storageIndex = Mathf.Min(i + 1, aimTime.Length - 1);
                if ((moveBehaviour.playerOperationPanel))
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
        if (audio.enabled)
        {
            timer = 0;
            audio.enabled = false;
        }
        if (effect != null)
        {
            GenericityPool<Effect>.SaveGameObject(effect);
            effect = null;
        }
        index = 0;
        isbreak = false;
        effectIndex = 1;
        storageIndex = 0;
    }
}
