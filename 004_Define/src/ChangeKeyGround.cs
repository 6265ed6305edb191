/*
 * A Unity UI panel for resetting a password. The account, new password, repeated password and
 * verification code fields are each checked on every edit and the result is stored in a state
 * field. These states decide when the code-request button unlocks and whether submitting is
 * allowed. InitCK must run first to find the child objects and wire up the listeners, and Showup
 * then resets texts and states each time the panel opens. Requesting a code starts a countdown in
 * WaitCode, which FixedUpdate ticks down, and the request button stays locked until it reaches
 * zero or ResetGotBtn is called.
 */
using DG.Tweening;
using LoginNS;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class ChangeKeyGround : MonoBehaviour
{
	/// <summary>
	/// Validation result for the account field: -1 before a check, 0 when empty, 1 when it passes
	/// both the panel's length and phone-number checks, 2 when the length check fails, and 3 when
	/// the phone-number check fails. Keystate uses the same numbers with the panel's key check.
	/// </summary>
	private int IDstate = -1;

	private int Keystate = -1;

	/// <summary>
	/// 0 when empty, 1 when the text equals the new password field exactly, 2 otherwise.
	/// </summary>
	private int Rekeystate = -1;

	/// <summary>
	/// 0 when empty, 1 when exactly six characters long, 2 for any other length; the characters
	/// themselves are not inspected.
	/// </summary>
	private int Codestate = -1;

	public Button Btn_Reg;

	public Button Btn_Get;

	public Image GetMark;

	private Text GetTime;

	private Button Btn_Close;

	private Text Title;

	private InputField IDfield;

	private InputField Keyfield;

	private InputField Rekeyfield;

	private InputField Codefield;

	private Image Tips;

	private Text Tipword;

	private Image Warnning;

	private Text WarnText;

	private Button WarnConfirm;

	/// <summary>
	/// Seconds left in the code-request cooldown; any negative value means no cooldown is running,
	/// and -10 is the idle value.
	/// </summary>
	private float WaitCode;

	public RegisiterPanel panel;

	private void Start()
	{
		// Starts idle so CheckGot can unlock the request button once the fields are valid.
		this.WaitCode = -10f;
	}

	private void FixedUpdate()
	{
		// With no cooldown running, the countdown text is left alone.
		if (this.WaitCode < 0f)
		{
			return;
		}
		this.WaitCode -= Time.deltaTime;
		// The cast truncates, so starting from 121 the label reads 120s on the first tick, and
		// SetTimeWord gets 0 and resets once WaitCode drops below 1.
		this.SetTimeWord((int)this.WaitCode);
	}

	/// <summary>
	/// Must run before Showup or any check, since every other method uses the references found here
	/// by child path; each call adds another set of listeners.
	/// </summary>
	public void InitCK()
	{
		this.Btn_Reg = base.transform.Find("Content/Btn_Register").GetComponent<Button>();
		this.Btn_Reg.onClick.AddListener(new UnityAction(this.ClickReg));
		this.Btn_Get = base.transform.Find("Content/Btn_Get").GetComponent<Button>();
		this.Btn_Get.onClick.AddListener(new UnityAction(this.ClickGot));
		this.GetMark = this.Btn_Get.transform.Find("Image").GetComponent<Image>();
		this.GetTime = this.GetMark.transform.Find("Time").GetComponent<Text>();
		this.GetTime.text = string.Empty;
		this.Btn_Close = base.transform.Find("Btn_Close").GetComponent<Button>();
		this.Btn_Close.onClick.AddListener(new UnityAction(this.ClickClose));
		this.Title = base.transform.Find("Title/Text").GetComponent<Text>();
		this.IDfield = base.transform.Find("Content/ID/InputField").GetComponent<InputField>();
		this.IDfield.onValueChanged.AddListener(new UnityAction<string>(this.CheckID));
		this.Keyfield = base.transform.Find("Content/Key/InputField").GetComponent<InputField>();
		this.Keyfield.onValueChanged.AddListener(new UnityAction<string>(this.CheckKey));
		this.Rekeyfield = base.transform.Find("Content/Rekey/InputField").GetComponent<InputField>();
		this.Rekeyfield.onValueChanged.AddListener(new UnityAction<string>(this.CheckRekey));
		this.Codefield = base.transform.Find("Content/Code/InputField").GetComponent<InputField>();
		this.Codefield.onValueChanged.AddListener(new UnityAction<string>(this.CheckCode));
		this.Tips = base.transform.Find("Tips").GetComponent<Image>();
		this.Tipword = base.transform.Find("Tips/Text").GetComponent<Text>();
		this.Warnning = base.transform.Find("Warnning").GetComponent<Image>();
		this.WarnText = this.Warnning.transform.Find("Text").GetComponent<Text>();
		this.WarnConfirm = this.Warnning.transform.Find("Btn_Confirm").GetComponent<Button>();
		// The warning box stays active but is hidden by shrinking it to zero scale; ShowWarnning
		// and ClickConfirm animate that scale.
		this.Warnning.transform.localScale = Vector3.zero;
		this.WarnConfirm.onClick.AddListener(new UnityAction(this.ClickConfirm));
		LuaManager.Instance.InitLuaTable(base.GetType().Name);
	}

	private void Settext()
	{
		// Besides localising labels, this empties all four fields, which is how each opening
		// starts from a blank form.
		this.Btn_Reg.transform.GetComponentInChildren<Text>().text = Multilingual.GetLanguage("UI_ConfirmChange");
		this.Btn_Get.transform.Find("Text").GetComponent<Text>().text = Multilingual.GetLanguage("UI_GetCode");
		this.WarnConfirm.transform.GetComponentInChildren<Text>().text = Multilingual.GetLanguage("Btn_Sure");
		this.Title.text = Multilingual.GetLanguage("UI_ChangeKey");
		this.WarnText.text = Multilingual.GetLanguage("UI_CodeSended");
		this.IDfield.placeholder.GetComponent<Text>().text = Multilingual.GetLanguage("Field_Account");
		this.IDfield.text = string.Empty;
		this.Keyfield.placeholder.GetComponent<Text>().text = Multilingual.GetLanguage("Field_NewPassword");
		this.Keyfield.text = string.Empty;
		this.Rekeyfield.placeholder.GetComponent<Text>().text = Multilingual.GetLanguage("Field_ConfirmNewPassword");
		this.Rekeyfield.text = string.Empty;
		this.Codefield.placeholder.GetComponent<Text>().text = Multilingual.GetLanguage("UI_InputCode");
		this.Codefield.text = string.Empty;
	}

	public void Showup()
	{
		this.Settext();
		base.transform.localScale = Vector3.zero;
		base.transform.DOScale(Vector3.one, 0.3f);
		// The checks are also run directly because emptying a field that was already empty raises
		// no change event, so states and icons would otherwise keep old values.
		this.CheckID(string.Empty);
		this.CheckKey(string.Empty);
		this.CheckRekey(string.Empty);
		this.CheckCode(string.Empty);
		this.Warnning.gameObject.SetActive(true);
		this.Warnning.transform.localScale = Vector3.zero;
		// The request button starts locked until the checks report a valid account and password.
		this.Btn_Get.interactable = false;
	}

	/// <summary>
	/// Updates IDstate and the tick/cross icons beside the account field; an empty field shows
	/// neither icon rather than a cross.
	/// </summary>
	private void CheckID(string msg)
	{
		GameObject gameObject = this.IDfield.transform.parent.Find("State/True").gameObject;
		GameObject gameObject2 = this.IDfield.transform.parent.Find("State/False").gameObject;
		this.IDstate = -1;
		if (msg.Length == 0)
		{
			this.IDstate = 0;
			gameObject.SetActive(false);
			gameObject2.SetActive(false);
		}
		else if (this.panel.CheckLength(msg))
		{
			if (this.panel.CheckPhoneNumLegal(msg))
			{
				this.IDstate = 1;
				gameObject.SetActive(true);
				gameObject2.SetActive(false);
			}
			else
			{
				this.IDstate = 3;
				gameObject.SetActive(false);
				gameObject2.SetActive(true);
			}
		}
		else
		{
			this.IDstate = 2;
			gameObject.SetActive(false);
			gameObject2.SetActive(true);
		}
		this.CheckGot();
	}

	/// <summary>
	/// Same three-way check as CheckID, but legality is judged by the panel's key rule instead of
	/// the phone-number rule.
	/// </summary>
	private void CheckKey(string msg)
	{
		GameObject gameObject = this.Keyfield.transform.parent.Find("State/True").gameObject;
		GameObject gameObject2 = this.Keyfield.transform.parent.Find("State/False").gameObject;
		Debug.Log("CheckKey");
		this.Keystate = -1;
		if (msg.Length == 0)
		{
			this.Keystate = 0;
			gameObject.SetActive(false);
			gameObject2.SetActive(false);
			Debug.Log(msg + "密码并未输入");
		}
		else if (this.panel.CheckLength(msg))
		{
			if (this.panel.CheckKeyLegal(msg))
			{
				this.Keystate = 1;
				gameObject.SetActive(true);
				gameObject2.SetActive(false);
			}
			else
			{
				this.Keystate = 3;
				gameObject.SetActive(false);
				gameObject2.SetActive(true);
			}
		}
		else
		{
			this.Keystate = 2;
			gameObject.SetActive(false);
			gameObject2.SetActive(true);
		}
		Debug.Log(this.Codestate);
		// The repeat is checked again against the new password; it ends in CheckGot.
		this.CheckRekey(this.Rekeyfield.text);
	}

	/// <summary>
	/// Because CheckKey also calls this, a repeated password typed earlier turns valid or invalid
	/// as the new password changes.
	/// </summary>
	private void CheckRekey(string msg)
	{
		GameObject gameObject = this.Rekeyfield.transform.parent.Find("State/True").gameObject;
		GameObject gameObject2 = this.Rekeyfield.transform.parent.Find("State/False").gameObject;
		this.Rekeystate = -1;
		if (msg.Length == 0)
		{
			gameObject.SetActive(false);
			gameObject2.SetActive(false);
			this.Rekeystate = 0;
		}
		else if (msg == this.Keyfield.text)
		{
			this.Rekeystate = 1;
			gameObject.SetActive(true);
			gameObject2.SetActive(false);
		}
		else
		{
			this.Rekeystate = 2;
			gameObject.SetActive(false);
			gameObject2.SetActive(true);
		}
		this.CheckGot();
	}

	private void CheckGot()
	{
		// The GetMark overlay is the lock indicator; it stays on while a code cooldown runs. The
		// button state is only switched when the overlay's visibility actually changes, so repeated
		// calls with the same result do nothing.
		if (this.IDstate == 1 && this.Keystate == 1 && this.Rekeystate == 1 && this.WaitCode < 0f)
		{
			if (this.GetMark.gameObject.activeSelf)
			{
				this.GetMark.gameObject.SetActive(false);
				this.Btn_Get.interactable = true;
			}
			return;
		}
		if (this.GetMark.gameObject.activeSelf)
		{
			return;
		}
		this.GetMark.gameObject.SetActive(true);
		this.Btn_Get.interactable = false;
	}

	/// <summary>
	/// Unlike the other checks, no branch here shows an icon and CheckGot is not called; only
	/// SetIconX shows the cross for this field.
	/// </summary>
	private void CheckCode(string msg)
	{
		GameObject gameObject = this.Codefield.transform.parent.Find("State/True").gameObject;
		GameObject gameObject2 = this.Codefield.transform.parent.Find("State/False").gameObject;
		this.Codestate = 1;
		if (msg.Length == 0)
		{
			this.Codestate = 0;
			gameObject.SetActive(false);
			gameObject2.SetActive(false);
		}
		else if (msg.Length == 6)
		{
			this.Codestate = 1;
			gameObject.SetActive(false);
			gameObject2.SetActive(false);
		}
		else
		{
			this.Codestate = 2;
			gameObject.SetActive(false);
			gameObject2.SetActive(false);
		}
	}

	/// <summary>
	/// Submits only when all four states are 1; otherwise it shows a tip for the first problem in
	/// the order account, password, repeat, code, so an empty account with a short code reports
	/// just the account.
	/// </summary>
	private void ClickReg()
	{
		SoundManager.instance.Play("btn-sure");
		if (this.IDstate == 1 && this.Keystate == 1 && this.Rekeystate == 1 && this.Codestate == 1)
		{
			// The panel shrinks away before the change request is sent with the account, new
			// password and code texts.
			base.transform.DOScale(Vector3.zero, 0.3f);
			Http.ForgetChange(this.IDfield.text, this.Keyfield.text, this.Codefield.text);
			return;
		}
		if (this.IDstate == 0)
		{
			this.ShowTips(Multilingual.GetLanguage("Field_Account"));
			return;
		}
		if (this.IDstate == 2)
		{
			this.ShowTips(Multilingual.GetLanguage("UI_AccountError"));
			return;
		}
		if (this.Keystate == 0)
		{
			this.ShowTips(Multilingual.GetLanguage("Field_Password"));
			return;
		}
		if (this.Keystate == 2)
		{
			this.ShowTips(Multilingual.GetLanguage("Toust_Password_Illegal"));
			return;
		}
		if (this.Rekeystate == 0)
		{
			this.ShowTips(Multilingual.GetLanguage("UI_PasswordConfirmInput_Tips"));
			return;
		}
		if (this.Codestate == 0)
		{
			this.ShowTips(Multilingual.GetLanguage("UI_InputCode"));
			return;
		}
		if (this.Codestate == 2)
		{
			this.ShowTips(Multilingual.GetLanguage("UI_CodeError"));
		}
	}

	/// <summary>
	/// Clears any cooldown and unlocks the request button without looking at the field states.
	/// </summary>
	public void ResetGotBtn()
	{
		this.Btn_Get.transform.Find("Text").GetComponent<Text>().text = Multilingual.GetLanguage("UI_GetCode");
		this.WaitCode = -10f;
		this.GetMark.gameObject.SetActive(false);
		this.Btn_Get.interactable = true;
	}

	/// <summary>
	/// A code can be requested once the account and both passwords are valid; the code field itself
	/// is not needed yet.
	/// </summary>
	private void ClickGot()
	{
		SoundManager.instance.Play("btn-sure");
		Debug.Log(string.Concat(new object[] { "获取验证码", this.IDstate, " ", this.Keystate, " ", this.Rekeystate }));
		if (this.IDstate == 1 && this.Keystate == 1 && this.Rekeystate == 1)
		{
			this.Btn_Get.transform.Find("Text").GetComponent<Text>().text = Multilingual.GetLanguage("UI_CodeHaveSent");
			Http.ForgetGetCheck(this.IDfield.text);
			// 121 rather than 120 because FixedUpdate truncates, so the first label shown is 120s.
			this.WaitCode = 121f;
			this.GetMark.gameObject.SetActive(true);
			this.Btn_Get.interactable = false;
		}
	}

	/// <summary>
	/// Grows the warning box to full scale, then CheckOpen sets the scale to exactly one once the
	/// tween ends.
	/// </summary>
	public void ShowWarnning()
	{
		Debug.Log("展示warnnning面板");
		this.Warnning.gameObject.SetActive(true);
		this.Warnning.transform.DOScale(Vector3.one, 0.3f).OnComplete(new TweenCallback(this.CheckOpen));
	}

	private void SetTimeWord(int number)
	{
		this.GetTime.text = number.ToString() + "s";
		// Zero ends the cooldown: the button text and interactivity are restored, and WaitCode
		// goes back to the idle value so FixedUpdate stops counting.
		if (number == 0)
		{
			this.Btn_Get.transform.Find("Text").GetComponent<Text>().text = Multilingual.GetLanguage("UI_GetCode");
			this.Btn_Get.interactable = true;
			this.GetMark.gameObject.SetActive(false);
			this.WaitCode = -10f;
		}
	}

	/// <summary>
	/// Shows the cross icon beside the code field, which CheckCode never does on its own.
	/// </summary>
	public void SetIconX()
	{
		GameObject gameObject = this.Codefield.transform.parent.Find("State/False").gameObject;
		gameObject.SetActive(true);
	}

	private void ClickClose()
	{
		SoundManager.instance.Play("btn-click");
		// Hidden at once without a tween, and the shared panel switches back to its login view.
		base.transform.transform.localScale = Vector3.zero;
		this.panel.ShowGround("login");
	}

	private void ClickConfirm()
	{
		SoundManager.instance.Play("btn-click");
		// SetRelative adds the vector to the current scale, so from (1,1,1) it tweens to zero;
		// CheckClose then sets exactly zero.
		this.Warnning.transform.DOScale(Vector3.one * -1f, 0.2f).SetRelative(true).OnComplete(new TweenCallback(this.CheckClose));
	}

	/// <summary>
	/// Fades the tip background from fully transparent to alpha 140 over 0.3 seconds, and HideTips
	/// is scheduled 1.3 seconds later.
	/// </summary>
	public void ShowTips(string msg)
	{
		this.Tips.gameObject.SetActive(true);
		this.Tipword.text = msg;
		this.Tipword.color = new Color(255f, 255f, 255f, 255f);
		Image component = this.Tips.transform.GetComponent<Image>();
		component.color = new Color32(0, 0, 0, 0);
		component.DOColor(new Color32(0, 0, 0, 140), 0.3f);
		base.Invoke("HideTips", 1.3f);
	}

	private void HideTips()
	{
		this.Tipword.text = string.Empty;
		// The text disappears immediately while the background fades out over 0.5 seconds;
		// CloseTips then deactivates the tip.
		this.Tips.transform.GetComponent<Image>().DOColor(new Color32(0, 0, 0, 0), 0.5f).OnComplete(new TweenCallback(this.CloseTips));
	}

	private void CloseTips()
	{
		this.Tips.gameObject.SetActive(false);
		this.Tipword.text = string.Empty;
	}

	private void CheckClose()
	{
		this.Warnning.transform.localScale = Vector3.zero;
	}

	private void CheckOpen()
	{
		this.Warnning.transform.localScale = Vector3.one;
	}
}
