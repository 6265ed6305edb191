/*
 * Switches a matchmaking screen between its matching and confirming subpanels and controls the
 * attached audio: enabling shows the matching panel with audio on, disabling hides both panels,
 * and cancelling asks MatchManager to stop matching and mutes the audio.
 */
using UnityEngine;

public class MatchingPanelManager : MonoBehaviour
{
    private AudioSource audioSource;

    public MatchingPanel MatchingPanel;

    public ConfirmingPanel ConfirmingPanel;


    private void Awake()
    {
        // The AudioSource must sit on the same GameObject, since OnEnable and Cancel use it.
        audioSource = GetComponent<AudioSource>();
    }

    private void OnEnable()
    {
        audioSource.enabled = true;
        MatchingPanel.gameObject.SetActive(true);
    }

    private void OnDisable()
    {
        MatchingPanel.gameObject.SetActive(false);
        ConfirmingPanel.gameObject.SetActive(false);
    }

    public void ToConfirming()
    {
        MatchingPanel.gameObject.SetActive(false);
        ConfirmingPanel.gameObject.SetActive(true);
    }

    public void ReMatch()
    {
        MatchingPanel.gameObject.SetActive(true);
        ConfirmingPanel.gameObject.SetActive(false);
    }

    public void Cancel()
    {
        MatchManager.Instance.CancelMatch();
        audioSource.enabled = false;
    }
}
