using UnityEngine;

public class BowmanAnim : MonoBehaviour
{
    /// <summary>
    /// go is never assigned, so Hide and Show leave it alone while it is null.
    /// </summary>
    private GameObject go;
    // Start is called before the first frame update
    void Start()
    {

    }
    public void Hide()
    {
        if (go != null)
            go.SetActive(false);
    }
    public void Show()
    {
        if (go != null)
            go.SetActive(true);
    }
}
