using UnityEngine;

public class BowmanAnim : MonoBehaviour
{
    /// <summary>
    /// go is never assigned in this class, so Hide and Show throw a NullReferenceException until it
    /// is set.
    /// </summary>
    private GameObject go;
    // Start is called before the first frame update
    void Start()
    {

    }
    public void Hide()
    {
        go.SetActive(false);
    }
    public void Show()
    {
        go.SetActive(true);
    }
}
