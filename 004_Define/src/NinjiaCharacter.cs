/*
 * Ninjia's charge-and-burst behaviour: while the aim slider is held at 1, elapsed time passes the
 * two thresholds in aimTime, each raising effectIndex, swapping the pooled charge effect and
 * updating the storage bar. On release, if the hold lasted at least aimTime[0], ApplyCharacter
 * fires one extra bullet per threshold passed, 0.07 seconds apart, then InitData clears the state.
 * Returning to Idle or a pending break also clears the state and the effect.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class NinjiaCharacter : HeroCharacter {

    private int storageIndex;

    //连射子弹的计算
    private float fireTimer;


    /// <summary>
    /// 瞄准时间数组
    /// </summary>
    private float[] aimTime;

    /// <summary>
    /// 射击次数
    /// </summary>
    private int fireNum;

    RuntimePlatform currentPlatform;      //当前平台

    public float buffTime;                //加成增幅
    public float buffValue;               //伤害加成值

    /// <summary>
    /// -1 marks that no charge has started; the early return in ApplyCharacter relies on it to skip
    /// work when nothing is being charged.
    /// </summary>
    private float beginTime = -1;         //起始时间
    private float endTime = -1;           //结束时间

    private int effectIndex;                      //自身蓄能特效索引
    private Effect effect;

    public NinjiaCharacter(ShootBehaviour sb) : base(sb) {
        aimTime = new float[2];
        aimTime[0] = sb.playerProperty.AimLineASX;
        aimTime[1] = sb.playerProperty.AimLineMaxAsTime;
        aimTime[0] = Data.BulletInfo.StorageSet[1];  
        aimTime[1] = Data.BulletInfo.StorageSet[2];   
        currentPlatform = Application.platform;
        buffTime = sb.playerProperty.BuffTime;
        buffValue = sb.playerProperty.BuffValue;

        InitData();
    }




    public override void ApplyCharacter() {
        if (shootBehaviour.slider != 1 && beginTime == -1)
            return;
        if(shootBehaviour.slider == 1) {
            if(!isApply)isApply = true;
            if(beginTime == -1) {
                beginTime = Time.time;
            }
            float time = Time.time - beginTime;
            if (moveBehaviour.playerOperationPanel) {
                moveBehaviour.playerOperationPanel.OpenStorageShow(shootBehaviour.isEnable);
                // Progress within the current stage; e.g. thresholds {1, 2}, storageIndex 1 and
                // 1.5 s held give (1.5 - 1) / (2 - 1) = 0.5.
                float remainTime = storageIndex > 0 ? time - aimTime[storageIndex - 1] : time;
                float totalTime = storageIndex > 0 ? aimTime[storageIndex] - aimTime[storageIndex - 1] : aimTime[storageIndex];
                moveBehaviour.playerOperationPanel.SetStorageShow(storageIndex, remainTime / totalTime, shootBehaviour.isEnable);
            }
            if(effectIndex < aimTime.Length) {
                if(time >= aimTime[effectIndex]) {
                    effectIndex++;
                    // effectIndex counts thresholds passed (0 to 2), while storageIndex is capped
                    // at the last stage, 1.
                    storageIndex = Mathf.Min(effectIndex, aimTime.Length - 1);
                    if (moveBehaviour.playerOperationPanel) {
                        GenericityPool<Effect>.GetGameObject("BattleGround", "Common", "Aim_powerUp_Eff", moveBehaviour.playerOperationPanel.storageShow.transform.position, Quaternion.identity).Play(null,1);
                    }
                    // The previous stage's effect goes back to the pool before SavingsEffectShow
                    // takes the next one, so only one charge effect is out at a time.
                    if(effect != null) {
                        GenericityPool<Effect>.SaveGameObject(effect);
                        effect = null;
                    }
                    SavingsEffectShow();
                }
            }        
        }
        else if (shootBehaviour.isShoot) {
            CloseSavingsEffect();
            if(endTime == -1) {
                endTime = Time.time;
            }
            // Holds shorter than aimTime[0] fire nothing extra and simply reset.
            if(!CheckAimTime()) {
                InitData();
            }
            else if(fireNum < effectIndex) {
                fireTimer += Time.deltaTime;
                if(fireTimer >= 0.07f) {
                    shootBehaviour.CreateBullet();
                    fireNum++;
                    fireTimer = 0;
                }
            }
            else {
                InitData();
            }

        }
        else if(moveBehaviour.CheckPlayerState(PlayerState.Idle)) {
            isApply = false;
            InitData();
            CloseSavingsEffect();
        }
        else {
            isApply = false;
        }
        if (isBreak)
            BreakCharacter();
    }

    void InitData() {
        effectIndex = 0;
        fireNum = 0;
        beginTime = -1;
        endTime = -1;
        fireTimer = 0;
        storageIndex = 0;
    }

    private bool CheckAimTime() {
        return endTime - beginTime >= aimTime[0];
    }

    void SavingsEffectShow() {
        if(effectIndex < 0) {
            return;
        }
        // The effect name follows the stage, e.g. effectIndex 1 loads FocusEnergy_01; the offset
        // moves it 0.2 units opposite playerNormal and 0.3 up.
        effect = GenericityPool<Effect>.GetGameObject("BattleGround", "Common", "FocusEnergy_0" + effectIndex,
            shootBehaviour.skillPos.position + new Vector3(0.2f * -shootBehaviour.playerNormal, 0.3f, 0),
            Quaternion.identity);
        effect.PlayAndDontDestroy(shootBehaviour.skillPos);
        effect.transform.localScale = Vector3.one;
        SoundManager.instance.Play("focusEnergy");
    }


    void CloseSavingsEffect() {
        if(effect != null) {
            GenericityPool<Effect>.SaveGameObject(effect);
            effect = null;
        }
    }



    /// <summary>
    /// Clears the charge state and returns the effect to the pool, then clears the pending break.
    /// </summary>
    public override void BreakCharacter() {
        isApply = false;
        InitData();
        CloseSavingsEffect();
        isbreak = false;
    }
}
