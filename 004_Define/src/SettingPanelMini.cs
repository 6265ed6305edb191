/*
 * Runs a small settings panel that shows and edits the background-music and sound-effect settings
 * kept in SoundManager.soundConfig. Awake looks up the child controls once and wires their
 * listeners, then each OnEnable plays a pop-in tween, copies the stored volumes onto the sliders
 * and refreshes the localized labels. Each icon click flips its on/off toggle and moves its
 * slider, and the slider handler then syncs the toggle, the on/off icons and the stored volume.
 * The clickBgmOff/clickEffectOff flags pass one fact from the click handler to the slider handler
 * it triggers. Closing the panel saves the config before hiding it.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class SettingPanelMini : MonoBehaviour
{
    private Button btn_Off;
    private Slider bgmSlider;
    private Slider effectSlider;

    /// <summary>
    /// 音乐打开图标
    /// </summary>
    private GameObject bgmOnImage;
    /// <summary>
    /// 音乐关闭图标
    /// </summary>
    private GameObject bgmOffImage;
    /// <summary>
    /// 音效打开图标
    /// </summary>
    private GameObject effectOnImage;
    /// <summary>
    /// 音效关闭图标
    /// </summary>
    private GameObject effectOffImage;
    /// <summary>
    /// 音乐开关按钮
    /// </summary>
    private Button btn_BgmOn;
    /// <summary>
    /// 音效按钮
    /// </summary>
    private Button btn_EffectOn;

    private Text bgmText;

    private Text effectText;

    private Text languageText;

    private Text title;


    /// <summary>
    /// 当前语言文本
    /// </summary>
    private Text currentLanguageText;

    /// <summary>
    /// 记录是否点击音乐开关
    /// </summary>
    private bool clickBgmOff;
    /// <summary>
    /// Set by an icon click just before it zeroes the effect slider, so the slider handler that
    /// fires next keeps the stored effect volume instead of writing 0.
    /// </summary>
    private bool clickEffectOff;

    /// <summary>
    /// Unity calls this after Awake and again on every reactivation, so the sliders and labels are
    /// re-synced each time the panel opens.
    /// </summary>
    private void OnEnable()
    {

        // The panel starts at zero scale and DOTween grows it to full size over 0.3 s, so every
        // opening plays the same pop-in.
        transform.Find("PanelBg").localScale = Vector3.zero;
        transform.Find("PanelBg").DOScale(Vector3.one, 0.3f);


        Debug.LogError(SoundManager.soundConfig.isOpenMusicEffect);
        // The slider shows the stored volume only while music is on and shows 0 otherwise; a value
        // change here also fires onBgmSliderChange.
        if (SoundManager.soundConfig.isOpenBgm)
        {
            bgmSlider.value = SoundManager.soundConfig.bgmVolume;
        }
        else
        {
            bgmSlider.value = 0;
        }
        Debug.LogError(SoundManager.soundConfig.isOpenMusicEffect);

        if (SoundManager.soundConfig.isOpenMusicEffect)
        {
            effectSlider.value = SoundManager.soundConfig.musicEffectVolume;
        }
        else
        {
            effectSlider.value = 0;

        }        

        // Both flags are cleared after the slider writes, so a click made in an earlier opening
        // cannot affect this one.
        clickBgmOff = false;
        clickEffectOff = false;
        SetText();
    }

    private void Awake()
    {
        Init();
    }

    /// <summary>
    /// 初始化UI控件
    /// </summary>
    private void Init()
    {
        // Paths are relative to this panel; if a child is missing, Find returns null and the
        // GetComponent call throws.
        btn_Off = transform.Find("PanelBg/btn-off").GetComponent<Button>();
        btn_Off.onClick.AddListener(CloseSettingPanel);

        btn_BgmOn = transform.Find("PanelBg/bgm/Image").GetComponent<Button>();
        btn_BgmOn.onClick.AddListener(onClickBgmImage);

        bgmOnImage = transform.Find("PanelBg/bgm/Image/Toggle/Checkmark").gameObject;
        // The icons start in the "on" state, and the slider handlers switch them to match the
        // config.
        bgmOnImage.SetActive(true);
        bgmOffImage = transform.Find("PanelBg/bgm/Image/Toggle/Background").gameObject;
        bgmOffImage.SetActive(false);

        bgmSlider = transform.Find("PanelBg/bgm/musicProgress").GetComponent<Slider>();
        bgmSlider.onValueChanged.AddListener(onBgmSliderChange);


        btn_EffectOn = transform.Find("PanelBg/soundEffect/Image").GetComponent<Button>();
        btn_EffectOn.onClick.AddListener(onClickEffectImage);

        effectOnImage = transform.Find("PanelBg/soundEffect/Image/Toggle/Checkmark").gameObject;
        effectOnImage.SetActive(true);
        effectOffImage = transform.Find("PanelBg/soundEffect/Image/Toggle/Background").gameObject;
        effectOffImage.SetActive(false);

        effectSlider = transform.Find("PanelBg/soundEffect/musicProgress").GetComponent<Slider>();
        effectSlider.onValueChanged.AddListener(onEffectSliderChange);

        title = transform.Find("PanelBg/set/Text").GetComponent<Text>();
        bgmText = transform.Find("PanelBg/bgm/Text").GetComponent<Text>();
        effectText = transform.Find("PanelBg/soundEffect/Text").GetComponent<Text>();
        languageText = transform.Find("PanelBg/languageMenu/Text").GetComponent<Text>();
        currentLanguageText = transform.Find("PanelBg/languageMenu/currentLanguage/Text").GetComponent<Text>();


    }
    /// <summary>
    /// 音效图标点击事件
    /// </summary>
    private void onClickEffectImage()
    {
        // The new state is the opposite of the stored flag, not of the icons' state.
        bool toggle = !(SoundManager.soundConfig.isOpenMusicEffect);
        SoundManager.instance.SetSoundEffectToggle(toggle);
        if (toggle)
        {
            // Turning effects on with a stored volume of 0 would leave them silent, so 0.7 is
            // stored first; a stored 0.4 is kept, and the slider moves to 0.4.
            if (SoundManager.soundConfig.musicEffectVolume == 0)
            {
                SoundManager.instance.SetSoundEffectVolume(0.7f);
            }
            effectSlider.value = SoundManager.soundConfig.musicEffectVolume;
        }
        else
        {

            // Setting the flag before moving the slider lets onEffectSliderChange keep the stored
            // volume, so switching back on restores it.
            clickEffectOff = true;
            effectSlider.value = 0;

        }
        SoundManager.instance.Play("btn-click");

        Debug.LogError(SoundManager.soundConfig.isOpenMusicEffect);
    }
    /// <summary>
    /// 音乐图标点击事件
    /// </summary>
    private void onClickBgmImage()
    {
        // Same flow as the effect icon, applied to background music and clickBgmOff.
        bool toogle = !(SoundManager.soundConfig.isOpenBgm);
        SoundManager.instance.SetBgmToggle(toogle);
        if (toogle)
        {
            if (SoundManager.soundConfig.bgmVolume == 0)
            {
                SoundManager.instance.SetBgmVolume(0.7f);
            }
            bgmSlider.value = SoundManager.soundConfig.bgmVolume;
        }
        else
        {
            clickBgmOff = true;
            bgmSlider.value = 0;
        }
        SoundManager.instance.Play("btn-click");


    }
    /// <summary>
    /// 音效滑动条滑动
    /// </summary>
    /// <param name="arg0"></param>
    private void onEffectSliderChange(float arg0)
    {
        // A slider value of 0 switches effects off and any other value switches them on, so
        // dragging to the far left acts as a mute.
        if (arg0 == 0)
        {
            SoundManager.instance.SetSoundEffectToggle(false);
        }
        else
        {
            SoundManager.instance.SetSoundEffectToggle(true);

        }
        // The icons follow the stored flag after the toggle call, not arg0 directly.
        if (!SoundManager.soundConfig.isOpenMusicEffect)
        {
            effectOffImage.SetActive(true);
            effectOnImage.SetActive(false);
        }
        else
        {
            effectOffImage.SetActive(false);
            effectOnImage.SetActive(true);
        }

        // When the change came from an icon click turning sound off, the volume is left as it was
        // and the flag is used up; otherwise the slider value becomes the stored volume.
        if (!clickEffectOff)
        {
            SoundManager.instance.SetSoundEffectVolume(arg0);

        }
        else
        {
            clickEffectOff = false;
        }
        Debug.LogError(SoundManager.soundConfig.isOpenMusicEffect);

    }
    /// <summary>
    /// 音乐滑动条滑动
    /// </summary>
    /// <param name="arg0"></param>
    private void onBgmSliderChange(float arg0)
    {
        // Same rules as onEffectSliderChange: 0 means off, and the icons follow isOpenBgm.
        if (arg0 == 0)
        {
            SoundManager.instance.SetBgmToggle(false);
        }
        else
        {
            SoundManager.instance.SetBgmToggle(true);

        }
        if (!SoundManager.soundConfig.isOpenBgm)
        {
            bgmOffImage.SetActive(true);
            bgmOnImage.SetActive(false);
        }
        else
        {
            bgmOffImage.SetActive(false);
            bgmOnImage.SetActive(true);
        }

        // Consumes the flag set by onClickBgmImage, so the stored volume survives muting by icon.
        if (!clickBgmOff)
        {
            SoundManager.instance.SetBgmVolume(arg0);

        }
        else
        {
            clickBgmOff = false;
        }
    }

    private void SetText()
    {
        // Called on each enable, so a language change shows the next time the panel opens.
        title.text = Multilingual.GetLanguage("UI_Title_Set");
        bgmText.text = Multilingual.GetLanguage("Set_Sound");
        effectText.text = Multilingual.GetLanguage("Set_SoundEffect");
        languageText.text = Multilingual.GetLanguage("Set_Langyage");
    }

    void CloseSettingPanel()
    {
        // The config is saved before hiding, and hiding makes the next activation run OnEnable
        // again.
        SoundManager.instance.RecordSoundConfig();
        gameObject.SetActive(false);
    }


}
