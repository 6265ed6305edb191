/*
 * Shows the server connection state on the login screen. Retry starts a RetryDuration cooldown
 * drawn as RetryBtnPanel's fill, then posts an ASKSTATE form with the client version to
 * UploadData.Server plus "80". A reply without error calls NetworkValid, which clears NoServer.
 * While NoServer stays true, Update runs the cooldown down and then shows the not-found text and
 * the retry button again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using System;
using LoginNS;
public class WaitForServer : MonoBehaviour
{
    public class UpdateUrl
    {
        public string iOS;
        public string Android;
    }
    public string DownloadUrl;
    public GameObject RetryBtn;
    public GameObject DownloadBtn;
    public UnityEngine.UI.Image RetryBtnPanel;
    public UnityEngine.UI.Text Text;
    public float RetryLeftTime = 0;
    public float RetryDuration = 10;

    public bool NoServer = true;
    public ServerIPManager SetUpPanel;
    private void Start()
    {
        Text.text = "服务器未找到";   
    }
    private void Update()
    {
        if (NoServer)
        {
            if (RetryLeftTime > 0)
            {
                RetryLeftTime -= Time.deltaTime;
                SetRetryCD(RetryLeftTime);
            }
            else
            {
                Text.text = "服务器未找到";
                RetryLeftTime = 0;
                RetryBtnPanel.gameObject.SetActive(false);
                RetryBtn.SetActive(true);
            }
        }
    }
    public void Retry()
    {
        Text.text = "正在连接服务器...";
        RetryBtn.SetActive(false);
        RetryLeftTime = RetryDuration;
        RetryBtnPanel.gameObject.SetActive(true);
        SetRetryCD(RetryLeftTime);
        // Static.Config.Version needs at least two characters; the first two are dropped before
        // sending.
        StartCoroutine(AskServerState(Static.Config.Version.Remove(0, 2)));
    }
    public void SetRetryCD(float left)
    {
        // Example: with RetryDuration 10 and 4 s left, the fill is 0.4.
        RetryBtnPanel.fillAmount = left / RetryDuration;
    }    

    public void NetworkValid(string str)
    {
        // Once this is false, Update stops touching the UI, so the cooldown panel stays as it was.
        NoServer = false;
    }

    public void JumptoDownloadPage()
    {
        if (DownloadUrl != null)
        {
            Application.OpenURL(DownloadUrl);
        }
    }

    public IEnumerator AskServerState(string version)
    {
        SetUpPanel.SetOutTest_();

        WWWForm form = new WWWForm();
        form.AddField("ASKSTATE", version);
        WWW w = new WWW(UploadData.Server + "80", form);
        yield return w;
        if (!string.IsNullOrEmpty(w.error))
        {
            Debug.Log(UploadData.Server + "80"+w.text);
            Text.text = "服务器未找到";
        }
        else
        {
            NetworkValid(w.text);
        }
    }

}
