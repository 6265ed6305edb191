/*
 * Duel skill that locks the opponent in place for param1 seconds, compares how much health each
 * side loses, then moves param3 move energy from the bigger loser to the other. ApplySkill runs
 * every frame while triggered. Its first pass records both players' health, forces reloads and
 * shows a lock effect; later passes only advance the timer. Settlement ends the duel with the
 * energy transfer and undoes the lock, while BreakSkill undoes it with no transfer.
 */
using UnityEngine;

public class RevolverDuelSkill : HeroSkill
{
    RevolverBullet revolverBullet;

    GameController Gc;

    float selfHp;
    float oppositeHp;
    float timer;

    float reloadSpeed;
    int energy;

    MoveBehaviour oppositePlayerController;
    Effect Lock;
    Transform lockPos;

    public RevolverDuelSkill(ShootBehaviour sb, string skillname): base(sb, skillname)
    {
        continuousCasting = false;
        timer = 0;
        selfHp = 0;
        oppositeHp = 0;
        isTrigger = 0;

        // param3 is the energy moved at settlement, and param2 scales the owner's reload speed
        // during the duel.
        energy =(int)skillInfo.param3;
        reloadSpeed = skillInfo.param2;
        // The lock effect sits on the opponent's side: the right lock position for a left owner.
        lockPos = sb.operation.isLeft ? UiController.Instance.RightLockPos : UiController.Instance.LeftLockPos;

        sound = "Revolver_skill02";

        Gc = GameController.Instance;
    }

    public override void ApplySkill()
    {
        if (isTrigger == 0) return;

        // A selfHp of 0 means the duel has not started yet, so this block runs once per duel.
        if (selfHp == 0)
        {
            //记录自己的血量，
            selfHp = moveBehaviour.shootBehaviour.currnetHp;
            //发起换弹

            shootBehaviour.extraAttributes.reloadTempSpeed *= reloadSpeed;
            shootBehaviour.PrepareReload();

            moveBehaviour.audioSource.enabled = false;

        }
        if (GameController.Instance.rightPlayer != null)
        {
            // A zero oppositeHp likewise limits opponent setup to the first frame that has a right
            // player.
            if (oppositeHp == 0 && Gc.rightPlayer!=null)
            {
                //记录对方的血量
                oppositePlayerController = shootBehaviour.operation.isLeft ? Gc.rightPlayer : Gc.leftPlayer;
                oppositeHp = oppositePlayerController.shootBehaviour.currnetHp;

                // An opponent with bullets is forced into a reload. One with an empty magazine is
                // dazed for one second instead.
                if(oppositePlayerController.shootBehaviour.bulletCapacity>0)
                {
                    oppositePlayerController.shootBehaviour.SetSliderValue(0);
                    if(oppositePlayerController.shootBehaviour.heroCharacter!=null)
                        oppositePlayerController.shootBehaviour.heroCharacter.BreakCharacter();
                    oppositePlayerController.shootBehaviour.PrepareReload();
                }
                else
                {
                    CoroutineManager.Instance.StartCoroutine(oppositePlayerController.shootBehaviour.InDaze(oppositePlayerController.shootBehaviour,1f, true));
                }
                // Zeroing move stops the opponent until Settlement or BreakSkill calls StartMove.
                oppositePlayerController.operation.move = 0;

                oppositePlayerController.audioSource.enabled = false;

                Lock = GenericityPool<Effect>.GetGameObject("BattleGround", "Common", "cowboy_lock", lockPos.position, Quaternion.identity);
                Lock.PlayAndDontDestroy(lockPos);
                Lock.transform.localScale = (Vector3.one);
                Lock.transform.localPosition = Vector3.zero;
            }
        }
        else
        {

        }

        timer += Time.deltaTime;

        // The duel ends when the timer reaches param1 or the opponent dies, whichever comes first.
        if (timer >= skillInfo.param1||(oppositePlayerController!=null&&oppositePlayerController.shootBehaviour.isDie))
        {
            Settlement();
        }
    }

    public override void GetBullet(Bullet bullet)
    {
        revolverBullet = (RevolverBullet)bullet;
    }

    public override bool IsTriggerSkill()
    {
        // A nonzero timer means the previous duel has not settled, which blocks a new cast.
        return isTrigger == 0 &&
            !shootBehaviour.isHit &&
            timer == 0 &&
            !(moveBehaviour.currentMoveEnergy < consume);
    }

    public override void Reset()
    {
        // Resetting during a cast settles it normally, energy transfer included.
        if(isTrigger==1||isTrigger==2)
        {
            Settlement();
        }
    }

    private void Settlement()
    {

        if (Gc.rightPlayer != null)
        {
            // Each value is the health lost since the duel began. For example, self 100 to 70
            // gives 30 and opponent 100 to 50 gives 50, so Self < Opponent and the owner gains
            // energy while the opponent loses the same amount. Equal losses move nothing.
            float Self = selfHp - moveBehaviour.shootBehaviour.currnetHp;
            float Opponent = oppositeHp - oppositePlayerController.shootBehaviour.currnetHp;

            if (Self > Opponent)
            {
                // When connected, no energy moves in this method.
                if(GameController.connected)
                {
                    if (moveBehaviour.operation.isLeft)
                    {
                    }
                }
                else
                {
                    oppositePlayerController.RecoverMoveEnergy(energy);
                    moveBehaviour.ConsumeEnergy(energy);
                }

            }
            else if (Self < Opponent)
            {
                if (GameController.connected)
                {
                    if (moveBehaviour.operation.isLeft)
                    {
                    }
                }
                else
                {
                    moveBehaviour.RecoverMoveEnergy(energy);
                    oppositePlayerController.ConsumeEnergy(energy);
                }
            }

            // The lock effect returns to the pool and is replaced by a one-shot unlock effect at
            // the same spot.
            GenericityPool<Effect>.SaveGameObject(Lock);
            Lock = GenericityPool<Effect>.GetGameObject("BattleGround", "Common", "cowboy_unlock", lockPos.position, Quaternion.identity);
            Lock.Play(lockPos);
            Lock.transform.localScale = (Vector3.one);
            Lock = null;

            oppositeHp = 0;

            oppositePlayerController.shootBehaviour.RemoveForbidChangerHero();
            oppositePlayerController.StartMove();
        }
        else
        {
           
        }

        shootBehaviour.RemoveForbidChangerHero();

        DestroyEffect();
        // Clearing these sentinels and the timer lets IsTriggerSkill accept the next cast.
        selfHp = 0;
        timer = 0;
        isTrigger = 0;
    }

    public override void BreakSkill()
    {
        // Unlike Settlement, this ends the duel with no energy transfer and expects the opponent
        // to have been found already.
        if (isTrigger == 0) return;

        GenericityPool<Effect>.SaveGameObject(Lock);

        shootBehaviour.RemoveForbidChangerHero();

        oppositePlayerController.shootBehaviour.RemoveForbidChangerHero();

        oppositePlayerController.StartMove();
        DestroyEffect();
        oppositeHp = 0;
        selfHp = 0;
        timer = 0;
        isTrigger = 0;
    }
}
