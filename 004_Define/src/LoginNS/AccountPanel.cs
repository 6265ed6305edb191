/*
 * Runs a three-mode account panel: fast login from a saved-account dropdown, login, and register.
 * Init caches the child widgets once and gives each input a rule tree and a change listener.
 * Swithto then lays out the inputs through SetInputUI, relabels and moves the buttons through
 * SetButton, drops the old click handlers and adds the new mode's handlers, and finally records
 * the mode in the static State that InputPart.UpdateCheck reads. Init must run before Swithto, as
 * MainLogin.OpenAccountPanel does.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace LoginNS
{
    public class AccountPanel : MonoBehaviour
    {
        /// <summary>
        /// Shared with InputPart.UpdateCheck, which validates typing only while this is Register.
        /// Swithto writes it after the layout is rebuilt, so during SetInputUI it still holds the
        /// previous mode.
        /// </summary>
        [HideInInspector] public static LoginState State = LoginState.FastLogin;

        [HideInInspector] private InputPart AccountInput;
        [HideInInspector] private InputPart PasswordInput;
        [HideInInspector] private InputPart PasswordConfirmInput;
        [HideInInspector] private Dropdown AccountChoose;
        [HideInInspector] private Button DownBtn;
        [HideInInspector] private Button LeftBtn;
        [HideInInspector] private Button RightBtn;
        [HideInInspector] private Text DownText;
        [HideInInspector] private Text LeftText;
        [HideInInspector] private Text RightText;

        /// <summary>
        /// Reached through InputCheck's static sprite properties via MainLogin.AccountPanel: the
        /// passed mark, the failed mark and the neutral help mark.
        /// </summary>
        public Sprite CheckPass;
        public Sprite CheckFail;
        public Sprite Help;
        /// <summary>
        /// Set by MainLogin.Init to the Logout button; it is hidden while this panel is open, and
        /// clicking it reopens the panel in fast login.
        /// </summary>
        public static Button Btn;
        public enum LoginState
        {
            FastLogin,
            Login,
            Register
        }
        private bool inited = false;
        public void Init()
        {
            if (!inited)
            {
                inited = true;

                // Widgets are looked up by name under the first child, so the prefab must keep
                // these names.
                Transform t = transform.GetChild(0);
                AccountInput = t.Find("Account").GetComponent<InputPart>();
                PasswordInput = t.Find("Password").GetComponent<InputPart>();
                PasswordConfirmInput = t.Find("PasswordConfirm").GetComponent<InputPart>();
                AccountChoose = t.Find("AccountChoose").GetComponent<Dropdown>();
                DownBtn = t.Find("DownBtn").GetComponent<Button>();
                LeftBtn = t.Find("LeftBtn").GetComponent<Button>();
                RightBtn = t.Find("RightBtn").GetComponent<Button>();

                DownText = DownBtn.GetComponentInChildren<Text>();
                LeftText = LeftBtn.GetComponentInChildren<Text>();
                RightText = RightBtn.GetComponentInChildren<Text>();

                // Each InitX calls the part's own Init first, because that is where its Check is
                // found; the rule tree must be set before ResetCheck renders it.
                InitAccountInput();
                InitPasswordInput();
                InitPasswordConfirmInput();
                InitAccountChoose();
            }
        }
        private void InitAccountChoose()
        {
            // The last option is the clear entry appended by SetAccountChoose. With saved accounts
            // abc (default) and xyz, the options are abc, xyz, clear; index 2 equals Count - 1, so
            // every account for the current login host is erased and the fast-login view is
            // rebuilt, which hides the dropdown. Any other index copies that name into the field.
            AccountChoose.onValueChanged.AddListener(index =>
            {
                if (index == AccountChoose.options.Count - 1)
                {
                    Debug.Log("Clear All Data");
                    MainLogin.ClearData(Static.Server.Login.ToString());
                    ToFastLogin();
                    SetAccountChoose();
                }
                else
                    AccountInput.Input = AccountChoose.options[index].text;
            });
        }

        private void InitAccountInput()
        {
            AccountInput.Init();
            // Account rules, all required because the group has Need 0: 6 to 24 characters,
            // letters and digits only, not only digits, and no case-insensitive guest prefix. For
            // example, guest123 fails only the last rule, and 123456 fails only the not-all-digits
            // rule.
            int MinstrLenth = 6;
            int MaxstrLenth = 24;
            CheckFunc L = new CheckFunc("UI_InputCondition_StringLenth", (input) =>
            {
                return new Regex("^.{" + MinstrLenth + "," + MaxstrLenth + "}$").IsMatch(input);
            }, new string[] { MinstrLenth.ToString(), MaxstrLenth.ToString() });
            CheckFunc H = new CheckFunc("UI_InputCondition_IllegalChar", (input) =>
            {
                return new Regex("^[A-Za-z0-9]+$").IsMatch(input);
            });
            CheckFunc S = new CheckFunc("UI_InputCondition_NotAllNum", (input) =>
            {
                return !new Regex("^[0-9]*$").IsMatch(input);
            });
            CheckFunc G = new CheckFunc("UI_InputCondition_NoGuest", (input) =>
            {
                // Inputs shorter than five characters cannot carry the prefix, and the length test
                // also keeps Substring from throwing on them.
                return input.Length < 5 || input.Substring(0, 5).ToLower() != "guest";
            });
            AccountInput.Check.CheckFunc = new CheckFunc(0, new List<CheckFunc> { L, H, S, G });
            // Runs on every edit, but UpdateCheck ignores it outside Register mode.
            AccountInput.InputField.onValueChanged.AddListener(input =>
            {
                AccountInput.UpdateCheck(input);
            });
            AccountInput.Check.ResetCheck();
        }

        private void InitPasswordInput()
        {
            PasswordInput.Init();
            // Password rules: 8 to 16 characters of letters, digits or underscore, with both rules
            // required.
            int MinstrLenth = 8;
            int MaxstrLenth = 16;
            CheckFunc L = new CheckFunc("UI_InputCondition_StringLenth", (input) =>
            {
                return new Regex("^.{" + MinstrLenth + "," + MaxstrLenth + "}$").IsMatch(input);
            }, new string[] { MinstrLenth.ToString(), MaxstrLenth.ToString() });
            CheckFunc H = new CheckFunc("UI_InputCondition_IllegalChar", (input) =>
            {
                return new Regex("^[A-Za-z0-9_]+$").IsMatch(input);
            });
            PasswordInput.Check.CheckFunc = new CheckFunc(0, new List<CheckFunc> { L, H });
            PasswordInput.InputField.onValueChanged.AddListener(input =>
            {
                PasswordInput.UpdateCheck(input);
            });
            PasswordInput.Check.ResetCheck();
        }

        private void InitPasswordConfirmInput()
        {
            PasswordConfirmInput.Init();
            // A single rule; it runs when this field changes and reads the password text at that
            // moment.
            PasswordConfirmInput.Check.CheckFunc = new CheckFunc("UI_InputCondition_SameWithPassword", (input) =>
            {
                return input == PasswordInput.Input;
            });
            PasswordConfirmInput.InputField.onValueChanged.AddListener(input =>
            {
                PasswordConfirmInput.UpdateCheck(input);
            });
            PasswordConfirmInput.Check.ResetCheck();
        }

        /// <summary>
        /// Rebuilds the fast-login chooser. With no saved accounts, the field shows the localized
        /// no-account text and the dropdown is hidden. Otherwise the default account comes first,
        /// then every other saved name, then the clear entry, whose last position InitAccountChoose
        /// relies on.
        /// </summary>
        public void SetAccountChoose()
        {
            AccountChoose.transform.Find("Arrow").GetComponent<RectTransform>().anchoredPosition = new Vector2(300 * Language.UIInt, 0);
            AccountChoose.itemText.alignment = Language.LefttoRight ? TextAnchor.MiddleLeft : TextAnchor.MiddleRight;
            if (MainLogin.LoginServer.AccountDic.Count == 0)
            {
                AccountInput.Input = Language.GetText("UI_NoAccount");
                AccountChoose.ClearOptions();
                AccountChoose.gameObject.SetActive(false);
            }
            else
            {
                AccountInput.Input = MainLogin.LoginServer.Default;
                AccountChoose.ClearOptions();
                List<string> infos = new List<string>() { MainLogin.LoginServer.Default };
                foreach (var info in MainLogin.LoginServer.AccountDic.Keys)
                {
                    if (info != MainLogin.LoginServer.Default)
                        infos.Add(info);
                }
                infos.Add(Language.GetText("UI_ClearAllAccountData"));
                AccountChoose.AddOptions(infos);
            }
        }

        private void Update()
        {

        }

        /// <summary>
        /// The mode's method runs before State is updated, so anything that reads State during the
        /// rebuild sees the old mode.
        /// </summary>
        public void Swithto(LoginState state)
        {
            switch (state)
            {
                case LoginState.FastLogin:
                    ToFastLogin();
                    break;
                case LoginState.Login:
                    ToLogin();
                    break;
                case LoginState.Register:
                    ToRegister();
                    break;
            }
            State = state;
        }

        /// <summary>
        /// Fast login makes the account field read-only and fills it from the chooser. Login and
        /// register clear all three fields, and register also returns every check to its help
        /// state. The password row sits at y 100 for login and at 120 for register.
        /// </summary>
        private void SetInputUI(LoginState state)
        {
            AccountInput.InputField.interactable = state != LoginState.FastLogin;
            AccountInput.UpdateUI();
            AccountChoose.gameObject.SetActive(state == LoginState.FastLogin);
            if (state == LoginState.FastLogin)
                SetAccountChoose();
            else
            {
                PasswordInput.UpdateUI();

                // Setting Input raises the field's onValueChanged, so UpdateCheck may run here
                // under the previous State and show a Check. The SetActive calls at the end come
                // last so that they override this.
                AccountInput.Input = null;
                PasswordInput.Input = null;
                PasswordConfirmInput.Input = null;
                if (state == LoginState.Register)
                {
                    PasswordConfirmInput.UpdateUI();
                    AccountInput.Check.ResetCheck();
                    PasswordInput.Check.ResetCheck();
                    PasswordConfirmInput.Check.ResetCheck();
                }
                PasswordInput.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, state == LoginState.Login ? 100 : 120);
            }
            AccountInput.Check.gameObject.SetActive(state == LoginState.Register);
            PasswordInput.Check.gameObject.SetActive(state == LoginState.Register);
            PasswordConfirmInput.Check.gameObject.SetActive(state == LoginState.Register);
            PasswordInput.gameObject.SetActive(state != LoginState.FastLogin);
            PasswordConfirmInput.gameObject.SetActive(state == LoginState.Register);
        }

        /// <summary>
        /// down, downon, downh and downy set the label key, visibility, height and y of the
        /// 700-wide bottom button. left and right are label keys of the side buttons, placed at x
        /// minus and plus 200 times Language.UIInt and at y lry. ToLogin, for example, gives a
        /// 150-high bottom button at y -250 and side buttons at y -75.
        /// </summary>
        private void SetButton(string down, bool downon, string left, string right, int downh, int downy, int lry)
        {
            DownText.text = Language.GetText(down);
            DownBtn.rectTransform().sizeDelta = new Vector2(700, downh);
            DownBtn.rectTransform().anchoredPosition = new Vector2(0, downy);
            DownBtn.gameObject.SetActive(downon);

            LeftText.text = Language.GetText(left);
            LeftBtn.rectTransform().anchoredPosition = new Vector2(-200 * Language.UIInt, lry);

            RightText.text = Language.GetText(right);
            RightBtn.rectTransform().anchoredPosition = new Vector2(200 * Language.UIInt, lry);
        }

        /// <summary>
        /// Each switch adds fresh closures, so without this a click would also run the handlers of
        /// every earlier mode.
        /// </summary>
        private void RemoveAllListeners()
        {
            DownBtn.onClick.RemoveAllListeners();
            LeftBtn.onClick.RemoveAllListeners();
            RightBtn.onClick.RemoveAllListeners();
        }

        private void ToFastLogin()
        {
            SetInputUI(LoginState.FastLogin);

            // The bottom button is shown only when at least one account is saved.
            SetButton("UI_LoginThis", MainLogin.LoginServer.AccountDic.Count > 0, "UI_Register", "UI_Login", 200, -200, 0);
            RemoveAllListeners();
            ToFastLogin_Logic();
        }

        private void ToLogin()
        {
            SetInputUI(LoginState.Login);

            SetButton("UI_Login", true, "UI_Back", "UI_Register", 150, -250, -75);
            RemoveAllListeners();
            ToLogin_Logic();
        }

        private void ToRegister()
        {
            SetInputUI(LoginState.Register);

            SetButton("UI_Register", true, "UI_Back", "UI_RegisterGuest", 100, -300, -150);
            RemoveAllListeners();
            ToRegister_Logic();
        }

        /// <summary>
        /// Left leads to register and right leads to login, matching the labels SetButton just set.
        /// </summary>
        private void ToFastLogin_Logic()
        {
            LeftBtn.onClick.AddListener(() =>
            {
                Swithto(LoginState.Register);
            });
            RightBtn.onClick.AddListener(() =>
            {
                Swithto(LoginState.Login);
            });
        }
        /// <summary>
        /// Login needs both fields non-empty and then stores them in MainLogin.TempAccount and
        /// TempPassword; otherwise it shows an empty-input toast. Back returns to fast login.
        /// </summary>
        private void ToLogin_Logic()
        {
            DownBtn.onClick.AddListener(() =>
            {
                Debug.Log("Login!!!");
                if (!string.IsNullOrEmpty(AccountInput.Input) && !string.IsNullOrEmpty(PasswordInput.Input))
                {
                    MainLogin.TempAccount = AccountInput.Input;
                    MainLogin.TempPassword = PasswordInput.Input;
                }
                else
                {
                    Toust.Pull("Toust_EmptyInput",1,0.5f,1);
                }
            });
            LeftBtn.onClick.AddListener(() =>
            {
                Swithto(LoginState.FastLogin);
            });
            RightBtn.onClick.AddListener(() =>
            {
                Swithto(LoginState.Register);
            });
        }
        /// <summary>
        /// Register needs every check's TempPass, which InputCheck.CheckInput sets while the user
        /// types in this mode. It then stores the values and passes them to Http.Register;
        /// otherwise it shows an illegal-input toast. The right button starts a guest registration
        /// with no input.
        /// </summary>
        private void ToRegister_Logic()
        {
            DownBtn.onClick.AddListener(() =>
            {
                Debug.Log("Register!!!");
                if(AccountInput.Check.TempPass && PasswordInput.Check.TempPass && PasswordConfirmInput.Check.TempPass)
                {
                    MainLogin.TempAccount = AccountInput.Input;
                    MainLogin.TempPassword = PasswordInput.Input;
                    Http.Register(MainLogin.TempAccount, MainLogin.TempPassword);
                }
                else
                {
                    Toust.Pull("Toust_IllegalInput", 1, 0.5f, 1);
                }
            });
            LeftBtn.onClick.AddListener(() =>
            {
                Swithto(LoginState.FastLogin);
            });
            RightBtn.onClick.AddListener(() =>
            {
                Http.GuestRegister();
            });
        }
    }
}
