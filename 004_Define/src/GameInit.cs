using System.Collections.Generic;
using System.Net.Sockets;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
public class GameInit : MonoBehaviour
{
    public static GameInit Instance;
    /// <summary>
    /// 自定义Host  以前用来指定服务端开发者电脑IP的
    /// </summary>
    public static readonly string Custom = PlayerPrefs.GetString("GameInit.Custom", "172.26.72.4");

    public enum CloudIP
    {
        自定义 = 0,
        华北1 = 1,
        华南1 = 2,
        华东1 = 3,
    }

    public static Dictionary<CloudIP,string> IPDic;

    /// <summary>
    /// 登录服务器选哪个
    /// </summary>
    public CloudIP LoginServer = CloudIP.华东1;
    /// <summary>
    /// 数据服务器选哪个
    /// </summary>
    public CloudIP DataServer = CloudIP.华东1;

    /// <summary>
    /// Throws until Awake has filled IPDic.
    /// </summary>
    public static string Cus { get { return IPDic[CloudIP.自定义]; } }

    public string Login { get { return IPDic[LoginServer]; } }

    public string Data { get { return IPDic[DataServer]; } }

    // Awake, so Instance and IPDic are there for every Start (UploadData.Server reads them in LoginManager.Start).
    void Awake()
    {
        // Resolves each region host once at startup, blocking the frame; the first address
        // returned is used, and a failed lookup throws and leaves IPDic unset.
        Instance = this;

        Dictionary<CloudIP, string> dic = new Dictionary<CloudIP, string>();
        dic.Add(CloudIP.华北1, System.Net.Dns.GetHostAddresses(PlayerPrefs.GetString("GameInit.华北1", "pvp-north1.game-servers.example"))[0].ToString());
        dic.Add(CloudIP.华南1, System.Net.Dns.GetHostAddresses(PlayerPrefs.GetString("GameInit.华南1", "pvp-south1.game-servers.example"))[0].ToString());
        dic.Add(CloudIP.华东1, System.Net.Dns.GetHostAddresses(PlayerPrefs.GetString("GameInit.华东1", "pvp-east1.game-servers.example"))[0].ToString());
        // The custom entry is a fixed address, not looked up.
        dic.Add(CloudIP.自定义, Custom);
        IPDic = dic;
    }

}
