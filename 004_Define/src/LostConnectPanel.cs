/*
 * Shows the lost-connection overlay. Enabling the panel registers it with Client. Once active is
 * set, Update re-shows the image, text and back button every frame, and the back button restarts
 * the game.
 */
using UnityEngine;
using UnityEngine.UI;

public class LostConnectPanel : MonoBehaviour
{
    public Image panel;
    public GameObject Backbtn;
    public GameObject text;
    public bool active =false;
    private void OnEnable()
    {
        Client.LostConnectPanel = this;
    }

    void Update()
    {
        if (active)
            Active();
    }

    public void Active()
    {
        Debug.Log("Lost Connect");
        panel.enabled = true;
        text.SetActive(true);
        Backbtn.SetActive(true);
    }

    public void BacktoLogin()
    {
        Static.Game.Restart();
    }
}
