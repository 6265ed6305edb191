/*
 * Keeps this object at its starting x, follows master's y every frame, and forces z to 0.
 */
using UnityEngine;
public class FollowBox : MonoBehaviour
{
    public Transform master;
    Vector3 p;
    private void Start()
    {
        p = transform.position;
        transform.position = new Vector3(p.x, master.position.y, 0);
    }
    private void Update()
    {
        transform.position = new Vector3(p.x, master.position.y, 0);
    }
}
