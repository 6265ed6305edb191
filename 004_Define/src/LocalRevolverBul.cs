/*
 * Moves a bullet in a straight line and, on its first trigger contact, spawns a hit effect and
 * sound chosen by the other collider's tag, then usually destroys itself. A bottle hit also hides
 * the bottle and, if the bottle holds an award, shows it in one of three award slots.
 */
using UnityEngine;

public class LocalRevolverBul : MonoBehaviour
{
    protected float duration = 1;
    [HideInInspector]
    public AwardManager aM;
    [HideInInspector]
    public Vector3 startSpeed;
    /// <summary>
    /// once makes the collision run a single time, and later contacts return early unless the
    /// empty-bottle case clears it. isDestroy decides at the end whether the bullet is removed.
    /// </summary>
    bool once;
    bool isDestroy;

    bool left;

    void Awake()
    {
        left = true;
    }

    private void Update()
    {
        // Moves startSpeed units per second, so the distance covered does not depend on frame
        // rate.
        transform.position += startSpeed * Time.deltaTime;
    }

    private void OnTriggerEnter(Collider other)
    {
        bulCollision(other);
    }

    public void bulCollision(Collider other)
    {
        if (once)
            return;
        GameObject hit = null;
        isDestroy = true;
        once = true;
        AudioClip clip = null;
        if (other.tag == "Ground")
        {
            clip = groundHitClip;
            hit = Instantiate(groundHit, transform.position + transform.right * 0.8f, transform.rotation);
        }
        else if (other.tag == "Tower")
        {
            clip = towerHitClip;
            Quaternion quaternion;
            if (left)
                quaternion = Quaternion.Euler(new Vector3(0, 0, 90));
            else
                quaternion = Quaternion.Euler(new Vector3(0, 0, -90));
            hit = Instantiate(towerHit, transform.position + transform.right * 0.8f, quaternion);
        }
        else if (other.tag == "Bottle")
        {
            clip = bottleHitClip;
            Quaternion quaternion;
            if (left)
                quaternion = Quaternion.Euler(0, 0, 90);
            else
                quaternion = Quaternion.Euler(0, 0, -90);
            hit = Instantiate(towerHit, transform.position + transform.right * 0.8f, quaternion);

            GameObject bHit = Instantiate(bottleHit, other.transform.position, Quaternion.Euler(-90, 0, 0));
            Destroy(bHit, 1);
            // A bottle whose first child shows a sprite named "null" holds nothing, so the bullet
            // survives and once is cleared so it can hit again.
            if (other.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite.name == "null")
            {
                isDestroy = false;
                once = false;
            }
            else
            {
                // The award index is the part of the bottle's name after its first eight
                // characters; if that part reads "5", awardArray[5] is used.
                int i = int.Parse(other.name.Substring(8, other.name.Length - 8));
                AwardS aS = aM.awardArray[i];
                // awardIndex is passed to ShowAward and then incremented, so slots 0, 1 and 2 fill
                // in order and later awards are not shown.
                if (aM.aU.awardIndex < 3)
                {
                    aM.aU.awardIds.Add(i);
                    aM.aU.ShowAward(aM.aU.awardIndex++, aS.award, aS.spriteIndex, aS.para, aS.colorIndex,
                        aS.rank, aS.name, true);
                }
            }


            other.gameObject.SetActive(false);
        }
        else if (other.tag == "Bound")
        {
        }

        if (clip != null)
            AudioPlay(clip);
        if (hit != null)
            Destroy(hit, duration);
        if (isDestroy)
            Destroy(gameObject);
    }

    private void AudioPlay(AudioClip clip)
    {
        // The sound plays on its own spawned AudioSource, so it keeps playing after the bullet is
        // destroyed, and that source is removed once the clip's length has passed.
        AudioSource source = Instantiate(aM.hitAudio, transform.position, Quaternion.identity);
        source.clip = clip;
        source.Play();
        Destroy(source.gameObject, clip.length);
    }

    public GameObject headHit;
    public GameObject bodyHit;
    public GameObject groundHit;
    public GameObject towerHit;
    public GameObject bottleHit;

    public AudioClip headHitClip;
    public AudioClip bodyHitClip;
    public AudioClip groundHitClip;
    public AudioClip towerHitClip;
    public AudioClip bottleHitClip;
}
