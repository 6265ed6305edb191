/*
 * Camera shake reached through a static Instance that Awake sets. If a shake is already running,
 * CameraShake stops it and puts the camera back at the saved origin before restarting, so
 * overlapping shakes never leave the camera displaced.
 */
using System.Collections;
using UnityEngine;

public class CameraEffect : MonoBehaviour
{
    public static CameraEffect Instance;
    bool isShake;
    Vector3 shakeOrigin;

    private void Awake()
    {
        Instance = this;
    }

    /// <summary> 摄像机震动特效 </summary>
    public void CameraShake()
    {
        if (isShake)
        {
            // Stopping by name works only because the coroutine is always started by name.
            StopCoroutine("Shake");
            transform.position = shakeOrigin;
            StartCoroutine("Shake");
        }
        else
        {
            StartCoroutine("Shake");
        }
    }

    IEnumerator Shake()
    {
        isShake = true;
        // Amplitude starts at 0.08 and falls by 0.2 per second, so a shake lasts 0.4 seconds and
        // its jitter shrinks linearly to zero.
        float t = 0.08f;
        Vector3 pos = transform.position;
        shakeOrigin = pos;

        while (t > 0)
        {
            float x = Random.Range(-t, t);
            float y = Random.Range(-t, t);
            transform.position = pos + new Vector3(x, y, 0);

            t -= 0.2f * Time.deltaTime;
            yield return null;
        }

        transform.position = pos;

        isShake = false;
    }

}
