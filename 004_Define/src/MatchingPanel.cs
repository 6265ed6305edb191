/*
 * Keeps a matchmaking request going while the panel is shown. OnEnable marks the state Matching,
 * points at the first match server and asks once, and Update repeats the request and watches the
 * shared match state.
 */
using UnityEngine.UI;
using UnityEngine;
using System;

public class MatchingPanel : MonoBehaviour
{
    public GameObject CancelBtn;

    public float OnlineCheck = 0.5f;
    public float OnlineCheckLimit = 3;

    public float CancelShow = 1;
    private float cancelshow = 1;

    void Update()
    {
        Static.Match.OnlineCheckDelay -= Time.deltaTime;
        OnlineCheck -= Time.deltaTime;
       // OnlineCheck waits 0.5 s by default before the first repeat and then OnlineCheckLimit (3
       // s) between repeats; OnEnable does not reset it.
       if (OnlineCheck <= 0)
        {
            OnlineCheck = OnlineCheckLimit;
            MatchManager.Instance.Match();
        }
        
        if (Static.Match.OnlineCheckDelay <= 0)
        {
            Static.Match.GameState = MatchState.Idle;
            Toust.Pull("断开连接", 1, 0.5f, 1);
            MatchManager.Instance.MatchingPanel.gameObject.SetActive(false);
        }
        // ToConfirming is called on every frame that the state stays Confirming.
        if (Static.Match.GameState == MatchState.Confirming)
        {
            MatchManager.Instance.MatchingPanel.ToConfirming();
        }
        // The cancel button stays hidden for CancelShow seconds after enabling.
        if (CancelBtn.activeInHierarchy == false)
        {
            cancelshow += Time.deltaTime;
            if (cancelshow >= CancelShow)
            {
                CancelBtn.SetActive(true);
            }
        }
    }
    void OnEnable()
    {
        cancelshow = 0;
        CancelBtn.SetActive(false);
        Static.Match.GameState = MatchState.Matching;
        Static.Server.Match = Static.Server.FirstMatch;
        try
        {
            MatchManager.Instance.Match();
        }
        catch (Exception e)
        {
            Debug.LogError(e);
        }

    }
    public void Cancel()
    {
        MatchManager.Instance.CancelMatch();
    }
}
