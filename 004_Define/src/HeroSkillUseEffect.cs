/*
 * Three-stage skill-use effect. Play starts Ps[0] and the begin sound. After 0.6 seconds,
 * PlaySkill2 switches to Ps[1] and enables the audio. Destroy plays the end stage Ps[2] and
 * releases the effect to GenericityPool one second later.
 */
using UnityEngine;

public class HeroSkillUseEffect : Effect
{
    [SerializeField]
    ParticleSystem[] Ps;

    bool isEnd;

    AudioSource audioSource { get { return GetComponent<AudioSource>(); } }

    public override void Play(Transform parent)
    {
        isEnd = false;
        Ps[0].Play();
        transform.parent = parent;
        SoundManager.instance.Play("skill_begin");
        Invoke("PlaySkill2", 0.6f);
    }

    void PlaySkill2()
    {
        Ps[0].Stop();
        Ps[1].Play();
        audioSource.enabled = true;
    }

    public override void Destroy()
    {
        // isEnd turns repeated Destroy calls into no-ops until the next Play resets it.
        if (!isEnd)
        {  
            audioSource.enabled = false;
            SoundManager.instance.Play("skill_off");        
            Ps[1].Stop();
            Ps[2].Play();
            isEnd = true;
            Invoke("DestroyGameObject", 1);
        }
    }

    public void DestroyGameObject()
    {
        Ps[2].Stop();
        GenericityPool<Effect>.SaveGameObject(this);
    }
}
