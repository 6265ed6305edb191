/*
 * Each frame, feeds the frame rate to the Fps panel as 1/deltaTime and hands the Ping panel to
 * Client. The static isFps and isPing flags, read once in Start, decide which panel objects are
 * shown.
 */
using UnityEngine;

public class DatapanelManager : MonoBehaviour
{
    public static DatapanelManager Instance;

    public GameObject FpsObj;
    public GameObject PingObj;
    public Datapanel Fps;
    public Datapanel Ping;

    public float Duration;
    public float DurationLimit = .5f;

    public static bool isFps = true;
    public static bool isPing = false;

    private void Start()
    {
        Instance = this;
        Client.PingPanel = Ping;
        this.FpsObj.SetActive(isFps);
        this.PingObj.SetActive(isPing);
    }

    private void Update()
    {
        // A deltaTime of 0.02 gives 50. The panel consumes the value in its own Update.
        Fps.Temp = 1 / Time.deltaTime;
        Duration -= Time.deltaTime;
        if (Duration < 0)
        {
            Duration = DurationLimit;
        }
    }
}
