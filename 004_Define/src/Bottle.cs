/*
 * Pop-up shooting target for a tutorial step. Start caches the parent NoviceBottle and the sprite,
 * then hides the object. Show lowers the object by the sprite height, activates it and tweens it
 * back up over one second, and arms it only when the tween completes. A bullet that enters the
 * trigger while the target is armed is removed, a hit effect and sound play, the target hides,
 * coins may be awarded, and control passes back to the parent through ExecuteStep.
 */
using DG.Tweening;
using UnityEngine;

[AddComponentMenu("NewNovice/Bottle/Bottle")]
public class Bottle : MonoBehaviour
{
    public bool isNextStep;

    private NoviceBottle noviceBottle;
    private SpriteRenderer sprite;
    protected bool isTrigger;
    protected int coin;

    protected virtual void Start()
    {
        // The target stays unarmed until a Show tween finishes, so bullets that arrive during the
        // rise are ignored.
        isTrigger = false;
        isNextStep = true;
        noviceBottle = transform.parent.GetComponent<NoviceBottle>();
        sprite = GetComponent<SpriteRenderer>();
        gameObject.SetActive(false);
    }

    public virtual void Show(int coin=0)
    {
        this.coin = coin;
        Vector3 tran = transform.position;
        // The sprite height is the rise distance: a 2-unit-tall sprite starts 2 units lower, and
        // the relative tween adds 2 to its local Y over one second.
        tran.y -= sprite.size.y;
        transform.position = tran;
        gameObject.SetActive(true);
        DoTweenFunctionExtend.OnComplete(DoTweenFunctionExtend.SetRelative(transform.DOLocalMoveY(sprite.size.y, 1f)),
            delegate {isTrigger = true;});
    }
    
    public void Show(TweenCallback complete,int coin=0)
    {
        this.coin = coin;
        Vector3 tran = transform.position;
        tran.y -= sprite.size.y;
        transform.position = tran;
        gameObject.SetActive(true);
        DoTweenFunctionExtend.OnComplete(DoTweenFunctionExtend.SetRelative(transform.DOLocalMoveY(sprite.size.y, 1f)), delegate {
            isTrigger = true;
            // The caller's callback runs only after the bottle is armed.
            complete();
        });
    }

    protected virtual void PlayAudioClip()
    {
        SoundManager.instance.Play("bottleHit");
    }

    protected void OnTriggerEnter(Collider other)
    {   
        if (!isTrigger)
        {
            return;
        }
        if (other.CompareTag("Bullet"))
        {
            other.GetComponent<NoviceBullet>().Destroy();
            // The effect asset name is built from the GameObject name, so each bottle object needs
            // a matching Par_Bottle_<name>_Hit asset.
            GenericityPool<Effect>.GetGameObject("UI","Novice","Par_Bottle_"+gameObject.name+"_Hit",transform.position, Quaternion.identity)
                .Play(null, 1f);
            gameObject.SetActive(false);
            PlayAudioClip();

            if (coin != 0)
            {
                GameObject g = Pool.GetGameObject("BattleGround", "Common", "GoldCoin_eff",
                    transform.position, Quaternion.Euler(-90, 0, 0));
                Effect e = g.GetComponent<Effect>();
                if (e == null){
                    e = g.AddComponent<CommonEffect>();
                }
                e.Play(null, 2);
                NoviceController.Instance.AddCoin(coin,transform.position+new Vector3(0,2,0));
            }
            
            
            if (isNextStep)
            {
                // The target disarms before advancing, so the step logic runs once per hit target;
                // a later Show arms it again.
                isTrigger = false;
                noviceBottle.ExecuteStep();
            } 
        }
    }
}
