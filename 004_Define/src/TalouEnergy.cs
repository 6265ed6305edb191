/*
 * Shows one energy pip as lit or unlit by scaling its on object to one or zero; SetToggle leaves
 * off as it is.
 */
using UnityEngine;

public class TalouEnergy : MonoBehaviour
{
    [SerializeField]
    public GameObject on;
    [SerializeField]
    GameObject off;

    public void SetToggle(bool on)
    {
        if(on)
        {
            this.on.transform.localScale = Vector3.one;
        }
        else
        {
            this.on.transform.localScale =Vector3.zero;
        }
    }
}
