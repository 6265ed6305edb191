/*
 * Holds the login, register and forget-password forms under one parent and initialises each on
 * Start. It routes between the forms by name and hands back to StartPanel's main screen. It also
 * supplies the length, character and phone checks the forms use on their input.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
public class RegisiterPanel : MonoBehaviour
{
    public LoginGround Login;
    public Forget Forfield;
    public Register Register;
    // Use this for initialization
    void Start()
    {
        InitRegisterPanel();
    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// 初始化Register
    /// </summary>
    public void InitRegisterPanel()
    {

        // Each form gets panel assigned before its init runs, so its handlers can call back here.
        Register = transform.Find("Register/Content").GetComponent<Register>();
        Register.panel = this;
        Register.InitRegister();

        Forfield = transform.Find("Forget/Content").GetComponent<Forget>();
        Forfield.panel = this;
        Forfield.Init();

        Login = transform.Find("LoginGround/Content").GetComponent<LoginGround>();
        Login.panel = this;
        Login.InitLogin();

    }


    public void ShowGround(string str)
    {
        // Names other than "login", "register" and "forget" are ignored.
        if (str == "login")
        {
            Login.Showup();
        }
        else if (str == "register")
        {
            Register.Showup();
        }
        else if (str == "forget")
        {
            Forfield.Showup();
        }
    }

    public void HideGround()
    {
        GetComponentInParent<StartPanel>().ShowMain();


    }

    public bool CheckLength(string msg)
    {
        // Six or more characters pass; there is no upper limit.
        if (msg.Length >= 6)
        {
            return true;
        }
        else
        {
            return false;
        }
    }
    public bool CheckLegal(string msg)
    {
        // Requires one or more ASCII letters or digits and nothing else, so an empty string fails.
        if (Regex.IsMatch(msg, @"^[A-Za-z\d]+$"))
        {
            return true;
        }
        else
        {
            return false;
        }
    }
    /// <summary>
    /// 判断是否是手机号
    /// </summary>
    public bool CheckPhone(string phone)
    {
        // Accepts an optional leading 0, then one of the prefixes listed in the pattern, then
        // exactly eight digits.
        if (Regex.IsMatch(phone, @"^0?(([1|2][01234568]\d)|(3[457689])|(134)|(18\d)|(147)|(15[123456789]))\d{8}$"))
        {
            return true;
        }
        else
        {
            return false;
        }
    }
}
