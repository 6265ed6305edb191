/*
 * Breakable box for a tutorial step that shows its remaining hits as five child sprites. Start
 * queues the sprites in hit order, then hides the object. Each damaging call hides the next
 * sprite, plays the box sound and advances the parent NoviceBottle's step. The call that empties
 * the queue also awards 200 coins with a pooled coin effect and instantiates a gold-box particle
 * at the box.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

[AddComponentMenu("NewNovice/Bottle/BoxBottle")]
public class BoxBottle : MonoBehaviour, Health
{
    public float hp { get; set; }
    public float currnetHp { get; set; }

    private Queue<GameObject> hpQueue;
    private NoviceBottle bottle;
    private void Start()
    {
        hpQueue= new Queue<GameObject>();
        hpQueue.Enqueue(transform.Find("New Sprite/New Sprite").gameObject);
        hpQueue.Enqueue(transform.Find("New Sprite/New Sprite (1)").gameObject);
        hpQueue.Enqueue(transform.Find("New Sprite/New Sprite (2)").gameObject);
        hpQueue.Enqueue(transform.Find("New Sprite/New Sprite (3)").gameObject);
        hpQueue.Enqueue(transform.Find("New Sprite/New Sprite (4)").gameObject);
        bottle = transform.parent.GetComponent<NoviceBottle>();
        gameObject.SetActive(false);
    }

    public void AddHp(float hp)
    {
    }

    public void TakeDamage(float damage, bool ishit, bool ishead, bool ignore)
    {
        // Precondition: at most five calls after Start, because Queue.Dequeue throws
        // InvalidOperationException when the queue is empty.
        GameObject go = hpQueue.Dequeue();
        go.SetActive(false);
        if (hpQueue.Count == 0)
        {
            NoviceController.Instance.AddCoin(200, transform.position+new Vector3(0,2,0));
            go = Pool.GetGameObject("BattleGround", "Common", "GoldCoin_eff", transform.position, Quaternion.Euler(-90, 0, 0));
            Effect e = go.GetComponent<Effect>();
            if (e == null)
            {
                e = go.AddComponent<CommonEffect>();
            }
            e.Play(null, 2);
            go = Instantiate(AssetBundleManager.Instance.LoadAsset("UI", "Novice", "Par_GoldBox_Hit")) as GameObject;
            go.transform.position = transform.position;
        }

        SoundManager.instance.Play("boxHit");
        // This runs on every hit, not only on the breaking one, so the parent gets five step calls
        // per box.
        bottle.ExecuteStep();
    }

    public void TakeDamage(float damage)
    {
    }

    public void TakeDamageFromDeBuff(float damage, int numberoftimes)
    {
    }
}
