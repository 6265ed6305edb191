/*
 * Scrolls this object vertically at speed units per second and wraps it between the ends of a
 * band, keeping the x read in Awake and setting z to 0.
 */
using UnityEngine;

public class AwardScrolling : MonoBehaviour
{
    public float speed = 5f;
    public bool moveUp = true;
    public float len = 16.94f;
    public float lenOther = 16.94f;
    
    private float upY;
    private float downY;
    float starY = 11f;

    private float x;
    [HideInInspector]
    public bool running = true;
    // Use this for initialization
    void Awake ()
    {

        // With the defaults the band runs from 11-16.94 = -5.94 to 11+16.94 = 27.94, and passing
        // either end jumps to the other.
        upY = starY + len;
        downY = starY - lenOther;
        x = transform.position.x;
    }
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        // Clearing running freezes the object in place.
        if (!running)
            return;

        float y = 0;

        if (moveUp)
        {
            y = transform.position.y + speed * Time.deltaTime;
            if (y > upY)
                y = downY;
        }
        else
        {
            y = transform.position.y - speed * Time.deltaTime;
            if (y < downY)
                y = upY;
        }

        transform.position = new Vector3(x, y, 0);
    }
}
