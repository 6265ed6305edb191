/*
 * Spawns a hit effect when a trigger contact carries the opposing side's bullet tag. With left
 * set, EnemyBul counts; otherwise PlayerBul counts. The owning hero must set left and owner after
 * instantiation. bound parents the effect to owner.heroBox, and couldDestroy removes both the
 * shield and the owner's skill effect on the first hit.
 */
using UnityEngine;

public class HeroShield : MonoBehaviour
{
    public GameObject hitVFXP;
    public bool bound;
    public bool couldDestroy;
    [HideInInspector]
    public bool left;

    [HideInInspector]
    public HeroBase owner;

    /// <summary>
    /// (-1,-1,-1) marks that no fixed offset is set, so the effect spawns at the bullet's position;
    /// any other value places it at this object's position plus pos.
    /// </summary>
    public Vector3 pos = new Vector3(-1, -1, -1);

    private void OnTriggerEnter(Collider other)
    {
        BulCollision(other);
    }

    public void BulCollision(Collider other)
    {
        if (left)
        {
            if (other.tag == "EnemyBul")
            {
                ShowHitVFX(other.transform.position);
            }
        }
        else
        {
            if (other.tag == "PlayerBul")
            {
                ShowHitVFX(other.transform.position);
            }
                
        }
       
    }

    public void ShowHitVFX(Vector3 otherPos)
    {
        GameObject obj;
        if(pos!= new Vector3(-1, -1, -1))
        {
            if (!left) pos = new Vector3(-pos.x, pos.y, pos.z);
            obj = Instantiate(hitVFXP, transform.position+pos, Quaternion.identity);
        }
        else obj = Instantiate(hitVFXP, otherPos, Quaternion.identity);
        
        if (!left) obj.transform.localScale = new Vector3(-1, 1, 1);
        if (bound)
        {
            obj.transform.SetParent(owner.heroBox.transform);
        }
       
        Destroy(obj, 1f);
        if (couldDestroy)
        {
            if (owner.skillVFX != null) Destroy(owner.skillVFX);
            Destroy(this.gameObject);
        }
    }
}
