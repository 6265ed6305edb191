/*
 * Runs one spawned skill instance. Qigong_ sets left, master, oppoT and fM after Instantiate.
 * Punch and PlaySkillPunchSound test for a Part-layer collider near the opponent and spawn
 * short-lived hit effects there. End calls master.SkillEnd and then destroys this object.
 */
using UnityEngine;

public class QigongSkill_ : MonoBehaviour
{
    public GameObject skillVFXP;
    private GameObject skillVFX;
    public GameObject hitVFXP;
    public GameObject hitVFXP2;

    private AudioSource skillAudio;

    public AudioClip overPunch;
    [HideInInspector]
    public bool left;
    [HideInInspector]
    public Qigong_ master;
    [HideInInspector]
    public Transform oppoT;

    public FightManager fM;

    int mask;
    private float offsetX = -0.2f;

    public void Awake()
    {
        mask = LayerMask.GetMask("Part");
        skillAudio = GetComponent<AudioSource>();
    }

    public void Start()
    {
        // Start runs after the caller's assignments following Instantiate, whereas Awake does not,
        // so left and master are readable only here. On the right side, offsetX becomes +0.2.
        if (!left)
            offsetX = -offsetX;

        if (master.left)
            skillVFX = Instantiate(skillVFXP, transform.position + new Vector3(0, 1, -0.4f), Quaternion.Euler(0, 0, 180));
        else
            skillVFX = Instantiate(skillVFXP, transform.position + new Vector3(0, 1, -0.4f), Quaternion.Euler(0, 0, 0));

        Destroy(skillVFX, 3);
    }

    public bool CheckHit()
    {
        // The 0.6-radius sphere sits at the opponent's x and z but at this object's height plus 1.
        Vector3 pos = new Vector3(oppoT.position.x, transform.position.y + 1, oppoT.position.z);
        return Physics.CheckSphere(pos, 0.6f, mask);
    }

    public void Punch()
    {
        if (CheckHit())
        {
            Vector3 offset = new Vector3(Random.Range(0f, 0.2f), Random.Range(0, 0.5f), 0);
            Vector3 pos = new Vector3(oppoT.position.x + offsetX, transform.position.y + 1, -0.5f) + offset;
            GameObject o=Instantiate(hitVFXP, pos, Quaternion.identity);
            Destroy(o,1.2f);
        }
    }

    public void End()
    {
        master.SkillEnd();
        Destroy(this.gameObject);
    }

    public void PlaySkillMoveSound()
    {
     
    }


    public void PlaySkillPunchSound()
    {
        skillAudio.clip = overPunch;
        skillAudio.Play();
        if (CheckHit()){
       
            Vector3 pos=new Vector3(oppoT.position.x+offsetX, transform.position.y+1, -0.5f);
            GameObject o=Instantiate(hitVFXP2,pos, Quaternion.identity);
            Destroy(o,1.2f);
        }
           
    }
}
