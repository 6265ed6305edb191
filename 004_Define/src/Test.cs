/*
 * Spawns an InfoUp from the infoUpP prefab under boxT at local origin with unit scale, then
 * initialises it.
 */
using UnityEngine;

public class Test : MonoBehaviour
{
    public InfoUp infoUpP;
    public Transform boxT;
    void Start()
    {
    }

    void Update()
    {
        
    }


    public void ShowNumText(Vector3 pos, string content, Color color, bool left)
    {
        InfoUp infoUp =  Instantiate(infoUpP);
        // Scale and position are reset after parenting so the new object sits at boxT's origin.
        infoUp.transform.SetParent(boxT);
        infoUp.transform.localScale = new Vector3(1, 1, 1);
        infoUp.transform.localPosition = new Vector3(0, 0, 0);
        infoUp.Init();
    }
}
