/*
 * Flies a number text along a ballistic arc: it is launched at angle degrees with speed 6 under
 * gravity -9. It grows toward full size while rising, shrinks toward 0.2 while falling, and is
 * destroyed after 1.4 seconds.
 */
using UnityEngine;
using UnityEngine.UI;
public class NumText : MonoBehaviour
{
    [HideInInspector]
    public Text text;
    [HideInInspector]
    public float angle = 80;
    Vector3 startSpeed;
    Vector3 gravitySpeed = Vector3.zero;
    float time = 0;
    float gravity = -9f;
    float power;

    
    void Awake()
    {
        text = GetComponent<Text>();
    }
    void Start()
    {
        power = 6;
        startSpeed = Quaternion.Euler(new Vector3(0, 0, angle)) * Vector3.right * power;
        Destroy(gameObject, 1.4f);
    }
    void FixedUpdate()
    {
       
        time += Time.fixedDeltaTime;
        // Velocity is recomputed from elapsed time rather than accumulated, as v = startSpeed +
        // (0, -9t). Vertical speed reaches zero at t = 6·sin(angle)/9, which is about 0.66 s for
        // 80 degrees.
        gravitySpeed.y = gravity * time;

        Vector3 liSpeed = startSpeed + gravitySpeed;

        transform.position += liSpeed * Time.fixedDeltaTime;
        //放大
        if (liSpeed.y > 0)
        {

            transform.localScale = Vector3.Lerp(transform.localScale, Vector3.one, 8 * Time.fixedDeltaTime);
        }
        else
        {

            transform.localScale = Vector3.Lerp(transform.localScale, new Vector3(0.2f, 0.2f, 1), 0.5f * Time.fixedDeltaTime);
        }
    }
}
