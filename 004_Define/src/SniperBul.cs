using UnityEngine;

public class SniperBul : Bullet_
{
    public GameObject bulVFXP;

    // Start is called before the first frame update
    void Start()
    {
        // The bullet effect spawns once at the firing position and is removed after 0.7 s.
        GameObject obj = Instantiate(bulVFXP,transform.position,transform.rotation);
        Destroy(obj, 0.7f);
    }
}
