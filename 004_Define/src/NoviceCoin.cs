/*
 * Moves a pooled coin to the right at a randomly weighted speed and pays out when it touches a
 * body or head. Collecting plays a pooled coin effect and credits the coin value at the left
 * player's health position. It also reports the coin's index to the step-5 controller. Leaving the
 * Bound trigger returns the coin to the pool and reports -1 instead.
 */
using UnityEngine;

public class NoviceCoin : MonoBehaviour
{
    private float[] speedRange;
    private int[] speedMin;
    private int[] speedMax;
    private int speed;
    private NoviceStep5 step5;
    private ParticleSystem ps;
    private int index;
    private int coin;

    void Awake()
    {
        ps = GetComponent<ParticleSystem>();
        speedRange = new float[] { 0.4f, 0.3f, 0.3f };
        speedMin = new int[] { 2, 4, 5 };
        speedMax = new int[] { 3, 5, 7 };
    }

    public void Init(NoviceStep5 step5, int index, int coin)
    {
        this.index = index;
        this.coin = coin;
        ps.Play();
        this.step5 = step5;
        float r = Random.Range(0f, 1f);
        float tem = 0;
        // Cumulative weights 0.4 and 0.7 split r: below 0.4 gives speed 2 or 3, below 0.7 gives 4
        // or 5, else 5 to 7; r = 0.55 lands in the middle band. Integer Random.Range excludes its
        // upper bound, hence the +1.
        for (int i = 0; i < speedRange.Length - 1; i++)
        {
            tem += speedRange[i];
            if (r < tem)
            {
                speed = Random.Range(speedMin[i], speedMax[i] + 1);
                return;
            }
        }
        speed = Random.Range(speedMin[speedRange.Length - 1], speedMax[speedRange.Length - 1] + 1);
    }

    void Update()
    {
        transform.position += Vector3.right.normalized * speed * Time.deltaTime;
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Body") || other.CompareTag("Head"))
        {
            GameObject coinEffect = Pool.GetGameObject("BattleGround", "Common", "GoldCoin_eff", transform.position, Quaternion.Euler(-90f, 0f, 0f));
            Effect effect = coinEffect.GetComponent<Effect>();
            if (effect == null)
            {
                effect = coinEffect.AddComponent<CommonEffect>();
            }
            effect.Play(null, 2f);
            NoviceController.Instance.AddCoin(coin, NoviceController.Instance.leftPlayer.hpPos.position);
            GenericityPool<NoviceCoin>.SaveGameObject(this);
            step5.ReduceCoin(index);
            SoundManager.instance.Play("coins_big");
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.CompareTag("Bound"))
        {
            GenericityPool<NoviceCoin>.SaveGameObject(this);
            step5.ReduceCoin(-1);
        }
    }
}
