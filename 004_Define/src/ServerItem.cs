/*
 * Represents one entry in the server list. It binds its widgets on Awake, shows a name, a load
 * icon and optional new, chosen or offline overlays, and forwards clicks to its ServerPanel along
 * with its ServerID. Panel must be set before SetState or a click, since both read it. An item
 * marked Offline ignores clicks because its mask is showing.
 */
using UnityEngine;
using UnityEngine.UI;

public class ServerItem : MonoBehaviour
{
    private Button Btn_Server;
    private Text ServerName;
    public Image State;
    public GameObject Mark;
    private GameObject Mask;
    private GameObject New;

    public ServerPanel Panel;

    public string ServerID;

    private void Awake()
    {
        InitServer();
    }

    public void InitServer()
    {
        LuaManager.Instance.InitLuaTable(this.GetType().Name);
        Btn_Server = transform.GetComponent<Button>();
        Btn_Server.onClick.AddListener(ClickServer);
        State = transform.Find("State").GetComponent<Image>();
        Mark = transform.Find("Image/Mark").gameObject;
        ServerName = transform.Find("Text").GetComponent<Text>();
        New = transform.Find("Image/New").gameObject;
        Mask = transform.Find("Image/Mask").gameObject;
    }

    public void Setcontent()
    {
        // Clears all three overlays so a reused item starts plain before SetState and SetChoosen
        // add theirs.
        Mask.SetActive(false);
        Mark.SetActive(false);
        New.SetActive(false);
    }

    private void ClickServer()
    {
        // Only the Offline state shows the mask, so this check blocks selecting an offline server.
        if (Mask.activeSelf)
        {
            return;
        }
        Panel.ClickServer(ServerID);
    }

    public void SetText(string msg)
    {
        ServerName.text = msg;
    }

    public void SetChoosen()
    {
        Mark.SetActive(true);
    }

    public void SetState(string msg)
    {
        switch (msg)
        {
            case "Normal":
                // The load icon is copied from Panel.Examples, where index 0 is Normal, 1 is Hot,
                // 2 is Crowd and 3 is Offline.
                State.sprite = Panel.Examples[0].transform.Find("Image").GetComponent<Image>().sprite;
                break;
            case "Crowd":
                State.sprite = Panel.Examples[2].transform.Find("Image").GetComponent<Image>().sprite;
                break;
            case "Hot":
                State.sprite = Panel.Examples[1].transform.Find("Image").GetComponent<Image>().sprite;
                break;
            case "Offline":
                State.sprite = Panel.Examples[3].transform.Find("Image").GetComponent<Image>().sprite;
                Mask.SetActive(true);
                break;
            case "New":
                // New only adds the badge and leaves the icon unchanged, and any other unknown
                // string changes nothing.
                New.SetActive(true);
                break;
            default:
                break;
        }
    }
}
