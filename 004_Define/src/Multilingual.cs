/*
 * Builds two string tables keyed by ids that contain an underscore. The fixed table comes from the
 * FixedLanguage resource, and the static constructor and ChangeLanguage fill it synchronously,
 * taking the column for the current language. The main table is filled by coroutines, either from
 * per-file CSVs in streaming assets or from one asset bundle. Each coroutine replaces languageDic,
 * parses every text, then reports progress 1, sets finish and raises LoadMultilingual. GetLanguage
 * returns empty strings until finish is set. Rows are split on newlines and cells on '^'.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;
using UnityEngine.Networking;
using XLua;



//	多语言
public class Multilingual
{

    public static string languagekind = string.Empty;
    private static bool finish = false;

    static Multilingual()
    {
        languageDic = new Dictionary<string 
            , string>();
        // Enum.Parse throws if LanguageType has no member with this name. Because the fixed table
        // is built right here, GetFixedLanguage works before any load has run.
        currentLanguage = (LanguageType)Enum.Parse(typeof(LanguageType),"SCN");
        languagekind = currentLanguage + "/";
 
        // Base names of the per-language tables. The bundle loader drops the extension and puts
        // the language name in front, so SCN and Title.csv give the asset SCNTitle.
        files = new string[] { "TestOnly.csv", "Novice.csv", "Title.csv" };

        LoadFixedLanguage();
    }
	private static LanguageType currentLanguage;
    private static Dictionary<string, string> languageDic;
	public static string CurrentLanguage { get { return currentLanguage.ToString(); } }

    private static Dictionary<string, string> fixedLanguageDic;

    static string[] files;
    public static bool isFinish { get { return finish; } }
    [CSharpCallLua]
    public delegate void loadMultilingual();
    public static event loadMultilingual LoadMultilingual;

    /// <summary>
    /// Returns false without reloading when the name is already current. Otherwise it rebuilds the
    /// fixed table, stores the choice in PlayerPrefs under "language" and reloads from the bundle
    /// on DontDestroyCanvas.Instance. An unknown name throws in Enum.Parse.
    /// </summary>
    public static bool ChangeLanguage(string language)
    {
        if (currentLanguage.ToString() == language)
        {
            return false;
        }
        currentLanguage = (LanguageType)Enum.Parse(typeof(LanguageType), language);
        LoadFixedLanguage();
        PlayerPrefs.SetString("language", language);
        // finish drops before the reload starts, so GetLanguage returns empty strings until the
        // new bundle has been parsed.
        finish = false;


        languagekind = currentLanguage + "/";
        LoadFromAssetBundle(DontDestroyCanvas.Instance, null);
        return true;
    }
    /// <summary>
    /// On a fetch error the coroutine stops early: action is not called, finish is not set and
    /// LoadMultilingual is not raised.
    /// </summary>
    public static void LoadFromAssetBundle(MonoBehaviour mono, Action<float> action = null)
    {
        mono.StartCoroutine(LoadLanguageFromAssetBundle(action));
    }
    public static void Load(MonoBehaviour mono, Action<float> action = null)
    {
        mono.StartCoroutine(LoadLanguage(action));
    }

    /// <summary>
    /// The column index is the enum's integer value, capped at the last column of the header row.
    /// Rows whose first cell has no underscore are skipped. A repeated key is logged and its first
    /// value kept.
    /// </summary>
    private static void LoadFixedLanguage()
    {
        fixedLanguageDic = new Dictionary<string, string>();
        string csv = Resources.Load<TextAsset>("FixedLanguage").text;
        string[] rows = csv.Split('\n');
        int language= (int)currentLanguage;
        // Example: with enum value 3 and a header of three cells, language becomes min(3, 2) = 2.
        language = Mathf.Min(language, rows[0].Split('^').Length-1);
        foreach (string line in rows)
        {
            string[] values = line.Split('^');
            if (!values[0].Contains("_"))
            {
                continue;
            }
            if (fixedLanguageDic.ContainsKey(values[0]))
            {
                Debug.LogError(values[0]);
            }
            else
            {
                if(values.Length<2)
                {
                    continue;
                }
                // TrimEnd also removes the carriage return left when CRLF text is split on '\n'.
                fixedLanguageDic.Add(values[0], values[language].TrimEnd());
            }
        }
    }

    /// <summary>
    /// Reads each entry of files in order from the platform's Data/Language/Chinese folder, always
    /// taking column 1. languageDic is replaced first, so an error midway leaves it partly filled.
    /// </summary>
    private static IEnumerator LoadLanguage(Action<float> action)
    { 
        languageDic = new Dictionary<string, string>();

        for (int j = 0; j < files.Length; j++)
        {

           string path;
            if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor)
            {
                path = "file://" + Application.streamingAssetsPath + "/Data/Language/Chinese/"+files[j];

            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                path = "file://" + Application.dataPath + "/Raw/Data/Language/Chinese/"+files[j];
            }
            else if (Application.platform == RuntimePlatform.Android)
            {
                path = "jar:file://" + Application.dataPath + "!/assets/Data/Language/Chinese/"+ files[j];
            }
            else
            {
                Debug.LogError("不支持该平台");
                yield break;
            }

            using (WWW www = new WWW(path))
            {
                yield return www;
                if (!string.IsNullOrEmpty(www.error))
                {
                    Debug.LogError(www.error);
                    yield break;
                }
                SaveLanguage(www.text, 1);
            }
        }
        
        if (action != null)
        {
            action(1f);
        }
        finish = true;
        if (LoadMultilingual != null)
        {
            LoadMultilingual();
        }
    }
    /// <summary>
    /// Fetches one multilingual.assetbundle under PathUnit.GetBundlePath and parses the TextAssets
    /// inside it. Other platforms are logged and the coroutine stops.
    /// </summary>
    private static IEnumerator LoadLanguageFromAssetBundle(Action<float> action)
    {
        languageDic = new Dictionary<string, string>();
        string path;
        if (Application.platform == RuntimePlatform.WindowsPlayer
            || Application.platform == RuntimePlatform.WindowsEditor)
        {
            path = "file://" + PathUnit.GetBundlePath() + "/file/multilingual.assetbundle";
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer
            || Application.platform == RuntimePlatform.Android)
        {
            path = "file://" + PathUnit.GetBundlePath() + "|file|multilingual.assetbundle";
        }
        else
        {
            Debug.LogError("不支持该平台");
            yield break;
        }
        using (WWW www = new WWW(path))
        {
            yield return www;
            if (!string.IsNullOrEmpty(www.error))
            {
                Debug.LogError(www.error);
                yield break;
            }
            SaveLanguage(www.assetBundle);
            // Unload(false) frees the bundle but keeps the TextAssets already taken from it.
            www.assetBundle.Unload(false);
        }
        if (action != null)
        {
            action(1f);
        }
        finish = true;
        if (LoadMultilingual != null)
        {
            LoadMultilingual();
        }
    }

    /// <summary>
    /// Non-breaking spaces become plain spaces before parsing. The index is capped like the fixed
    /// table's column: a header of three cells allows at most 2, and callers pass 1. Several files
    /// merge into the one languageDic.
    /// </summary>
    private static void SaveLanguage(string text, int index=1)
    {
        text = text.Replace('\u00A0', ' ');
        string[] rows = text.Split('\n');
        index = Mathf.Min(index, rows[0].Split('^').Length - 1);
        foreach (string line in rows)
        {
            string[] values = line.Split('^');
            if (!values[0].Contains("_"))
            {
                continue;
            }
            // A key repeated within one file or across files is logged, and the value read first
            // is kept.
            if (languageDic.ContainsKey(values[0]))
            {
                Debug.LogError(values[0]);
            }
            else
            {
                if (values.Length < 2)
                {
                    continue;
                }
                languageDic.Add(values[0].Trim(), values[index].TrimEnd());
            }
        }
	}
    /// <summary>
    /// Numbers is required: if it is missing, the method returns before reading any entry of files.
    /// A missing per-language table is only logged and skipped.
    /// </summary>
    private static void SaveLanguage(AssetBundle assetBundle)
    {
        TextAsset textAsset = assetBundle.LoadAsset("Numbers") as TextAsset;
        if (textAsset == null)
        {
            Debug.LogError("Numbers 这个多语言文本不存在");
            return;
        }
        SaveLanguage(Encoding.UTF8.GetString(textAsset.bytes), 1);

        for (int i = 0; i < files.Length; i++)
        {
            textAsset = assetBundle.LoadAsset(currentLanguage + Path.GetFileNameWithoutExtension(files[i])) as TextAsset;
            if (textAsset == null)
            {
                Debug.LogError(files[i] + " 这个多语言文本不存在");
                continue;
            }
            SaveLanguage(Encoding.UTF8.GetString(textAsset.bytes), 1);
        }
    }

    public static string GetLanguage(string id)
    {
        // Returns an empty string both before loading finishes and for an unknown id, so callers
        // cannot tell these cases apart from the result.
        if (!finish)
        {
            Debug.LogError("多语言未加载");
            return string.Empty;
        }
        if (!languageDic.ContainsKey(id))
        {
            Debug.LogError(id + "该语言文本不存在");
            return string.Empty;
        }
        return languageDic[id];
    }
    public static string GetFixedLanguage(string id)
    {
        // Reads the synchronously built fixed table, so no finish check is needed.
        if (!fixedLanguageDic.ContainsKey(id))
        {
            Debug.LogError(id + "该固定语言文本不存在");
            return string.Empty;
        }
        return fixedLanguageDic[id];
    }

    public static void RegisterMultilingual(loadMultilingual action)
    {
        // Handlers run after each completed load. DeleteMultilingual removes every handler at
        // once, not just one.
        LoadMultilingual += action;
    }
    public static void DeleteMultilingual()
    {
        LoadMultilingual = null;
    }

    #region 语言文字

    /// <summary>
    /// Maps a language code to its own display name; an unknown code throws.
    /// </summary>
    public static string GetText(string code)
    {

        string name = string.Empty;
        // A code that is not an ENUM_LANGUAGE name throws, and a value with no case below returns
        // an empty string.
        switch ((ENUM_LANGUAGE)Enum.Parse(typeof(ENUM_LANGUAGE), code))
        {
            case ENUM_LANGUAGE.SCN:
                name = "简体中文";
                break;
            case ENUM_LANGUAGE.TCN:
                name = "繁體中文";
                break;
            case ENUM_LANGUAGE.EN:
                name = "English";
                break;
            case ENUM_LANGUAGE.FR:
                name = "Français";
                break;
            case ENUM_LANGUAGE.DE:
                name = "Deutsch";
                break;
            case ENUM_LANGUAGE.IT:
                name = "Italiano";
                break;
            case ENUM_LANGUAGE.KO:
                name = "한국어";
                break;
            case ENUM_LANGUAGE.JA:
                name = "日本語";
                break;
            case ENUM_LANGUAGE.ES:
                name = "Español";
                break;
            case ENUM_LANGUAGE.PT:
                name = "Português";
                break;
            case ENUM_LANGUAGE.RU:
                name = "Русский";
                break;

            case ENUM_LANGUAGE.TH:
                name = "ไทย";
                break;
            case ENUM_LANGUAGE.VI:
                name = "Tiếng Việt";
                break;
            case ENUM_LANGUAGE.AR:
                name = "ةيبرعلا";
                break;
            case ENUM_LANGUAGE.NL:
                name = "Nederlands";
                break;
            case ENUM_LANGUAGE.ID:
                name = "Bahasa Indonesia";
                break;
            case ENUM_LANGUAGE.DA:
                name = "Dansk";
                break;
            case ENUM_LANGUAGE.CS:
                name = "čeština";
                break;
            case ENUM_LANGUAGE.SK:
                name = "Slovenčina";
                break;
            case ENUM_LANGUAGE.AF:
                name = "Afrikaans";
                break;
            case ENUM_LANGUAGE.EU:
                name = "Euskara";
                break;
            case ENUM_LANGUAGE.BE:
                name = "беларуская";
                break;
            case ENUM_LANGUAGE.BG:
                name = "български";
                break;
            case ENUM_LANGUAGE.CA:
                name = "catalá";
                break;
            case ENUM_LANGUAGE.ET:
                name = "eesti";
                break;
            case ENUM_LANGUAGE.FO:
                name = "Faroese";
                break;
            case ENUM_LANGUAGE.FI:
                name = "Suomi";
                break;
            case ENUM_LANGUAGE.EL:
                name = "ελληνικά";
                break;
            case ENUM_LANGUAGE.HE:
                name = "עברית";
                break;
            case ENUM_LANGUAGE.HU:
                name = "Hungarian";
                break;
            case ENUM_LANGUAGE.IS:
                name = "íslenska";
                break;
            case ENUM_LANGUAGE.LV:
                name = "latviešu";
                break;
            case ENUM_LANGUAGE.LT:
                name = "Lietuvių";
                break;
            case ENUM_LANGUAGE.NO:
                name = "Norsk bokmal";
                break;
            case ENUM_LANGUAGE.PL:
                name = "Polski";
                break;
            case ENUM_LANGUAGE.RO:
                name = "româna";
                break;
            case ENUM_LANGUAGE.SR:
                name = "српски";
                break;
            case ENUM_LANGUAGE.SL:
                name = "Slovenščina";
                break;
            case ENUM_LANGUAGE.SV:
                name = "Svenska";
                break;
            case ENUM_LANGUAGE.TR:
                name = "Türkçe";
                break;
            case ENUM_LANGUAGE.UK:
                name = "українська";
                break;
        }

        return name;
    }

    #endregion

}
