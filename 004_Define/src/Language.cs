/*
 * Keeps the active language and the text tables, and maps text codes to display strings. Init runs
 * once. It takes the language from PlayerPrefs (or, the first time, from the system language,
 * which it then saves), reads the decimal-mark setting, builds the platform path to the
 * localization CSVs and loads them. GetText serves Language_<enum name> codes from a fixed list of
 * native names. Every other code comes from the current language's table, falling back to the code
 * itself. The direction helpers derive right-to-left layout from Current.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using UnityEngine;

/// <summary>
/// Holds the current language and every loaded text table. Until LoadAll fills Dic, GetText
/// returns each code unchanged.
/// </summary>
public static class Language
{
    /// <summary>
    /// Stays EN until Init reads PlayerPrefs or the system language.
    /// </summary>
    public static ENUM_LANGUAGE Current = ENUM_LANGUAGE.EN;
    //Language_X开头的代表需要读懂语言的名字
    //其他的返回为传入字符串
    public static List<ENUM_LANGUAGE> SupportLanguagelist = new List<ENUM_LANGUAGE>()
    {
         ENUM_LANGUAGE.SCN,
        ENUM_LANGUAGE.TCN,
        ENUM_LANGUAGE.EN,
        ENUM_LANGUAGE.FR,
        ENUM_LANGUAGE.ES,
        ENUM_LANGUAGE.DE,
        ENUM_LANGUAGE.JA,
        ENUM_LANGUAGE.KO,
        ENUM_LANGUAGE.PT,
        ENUM_LANGUAGE.IT,
        ENUM_LANGUAGE.RU,
        ENUM_LANGUAGE.NL,
        ENUM_LANGUAGE.TH,
        ENUM_LANGUAGE.ID,
        ENUM_LANGUAGE.HE,
        ENUM_LANGUAGE.AR,
    };
    /// <summary>
    /// Only AR and HE count as right-to-left; UIInt gives a sign of 1 or -1, and TextAnchor picks
    /// middle-left or middle-right alignment.
    /// </summary>
    public static bool LefttoRight => (Current != ENUM_LANGUAGE.AR) && (Current != ENUM_LANGUAGE.HE);
    public static int UIInt => LefttoRight ? 1 : -1;
    public static TextAnchor TextAnchor => LefttoRight ? TextAnchor.MiddleLeft : TextAnchor.MiddleRight;
    /// <summary>
    /// The check uses Contains, but the cut always drops the first nine characters; e.g.
    /// Language_FR becomes FR. A name Enum.Parse rejects throws, and the exception is caught so the
    /// original code is returned. A valid value with no case also leaves the original code.
    /// </summary>
    public static string GetText(string code)
    {
        string result = code;
        if (code.Contains("Language_"))
        {
            code = code.Substring("Language_".Length);
            try
            {
                // Enum.Parse also accepts numeric strings, so Language_2 resolves to whichever
                // member has the value 2.
                int sa = (int)Enum.Parse(typeof(ENUM_LANGUAGE), code);
                switch (sa)
                {
                    case (int)ENUM_LANGUAGE.SCN: result = "简体中文"; break;
                    case (int)ENUM_LANGUAGE.TCN: result = "繁體中文"; break;
                    case (int)ENUM_LANGUAGE.EN: result = "English"; break;
                    case (int)ENUM_LANGUAGE.FR: result = "Français"; break;
                    case (int)ENUM_LANGUAGE.DE: result = "Deutsch"; break;
                    case (int)ENUM_LANGUAGE.IT: result = "Italiano"; break;
                    case (int)ENUM_LANGUAGE.KO: result = "한국어"; break;
                    case (int)ENUM_LANGUAGE.JA: result = "日本語"; break;
                    case (int)ENUM_LANGUAGE.ES: result = "Español"; break;
                    case (int)ENUM_LANGUAGE.PT: result = "Português"; break;
                    case (int)ENUM_LANGUAGE.RU: result = "Русский"; break;
                    case (int)ENUM_LANGUAGE.TH: result = "ไทย"; break;
                    case (int)ENUM_LANGUAGE.VI: result = "Tiếng Việt"; break;
                    case (int)ENUM_LANGUAGE.AR: result = "ةيبرعلا"; break;
                    case (int)ENUM_LANGUAGE.NL: result = "Nederlands"; break;
                    case (int)ENUM_LANGUAGE.ID: result = "Bahasa Indonesia"; break;
                    case (int)ENUM_LANGUAGE.DA: result = "Dansk"; break;
                    case (int)ENUM_LANGUAGE.CS: result = "čeština"; break;
                    case (int)ENUM_LANGUAGE.SK: result = "Slovenčina"; break;
                    case (int)ENUM_LANGUAGE.AF: result = "Afrikaans"; break;
                    case (int)ENUM_LANGUAGE.EU: result = "Euskara"; break;
                    case (int)ENUM_LANGUAGE.BE: result = "беларуская"; break;
                    case (int)ENUM_LANGUAGE.BG: result = "български"; break;
                    case (int)ENUM_LANGUAGE.CA: result = "catalá"; break;
                    case (int)ENUM_LANGUAGE.ET: result = "eesti"; break;
                    case (int)ENUM_LANGUAGE.FO: result = "Faroese"; break;
                    case (int)ENUM_LANGUAGE.FI: result = "Suomi"; break;
                    case (int)ENUM_LANGUAGE.EL: result = "ελληνικά"; break;
                    case (int)ENUM_LANGUAGE.HE: result = "עברית"; break;
                    case (int)ENUM_LANGUAGE.HU: result = "Hungarian"; break;
                    case (int)ENUM_LANGUAGE.IS: result = "íslenska"; break;
                    case (int)ENUM_LANGUAGE.LV: result = "latviešu"; break;
                    case (int)ENUM_LANGUAGE.LT: result = "Lietuvių"; break;
                    case (int)ENUM_LANGUAGE.NO: result = "Norsk bokmal"; break;
                    case (int)ENUM_LANGUAGE.PL: result = "Polski"; break;
                    case (int)ENUM_LANGUAGE.RO: result = "româna"; break;
                    case (int)ENUM_LANGUAGE.SR: result = "српски"; break;
                    case (int)ENUM_LANGUAGE.SL: result = "Slovenščina"; break;
                    case (int)ENUM_LANGUAGE.SV: result = "Svenska"; break;
                    case (int)ENUM_LANGUAGE.TR: result = "Türkçe"; break;
                    case (int)ENUM_LANGUAGE.UK: result = "українська"; break;

                }
            }
            catch (Exception)
            {
                return result;
            }

        }
        else if (Dic != null && Dic.ContainsKey(Current))
        {
            if (Dic[Current].ContainsKey(code))
                result = Dic[Current][code];
        }
        return result;
    }

    /// <summary>
    /// Matches Application.systemLanguage to ENUM_LANGUAGE by integer value, not by name; a value
    /// not defined in ENUM_LANGUAGE falls back to EN.
    /// </summary>
    static void GetSystemCultrueInfo()
    {
        if (Enum.IsDefined(typeof(ENUM_LANGUAGE), (int)Application.systemLanguage))
        {
            Current = (ENUM_LANGUAGE)Application.systemLanguage;
        }
        else
        {
            Current = ENUM_LANGUAGE.EN;
        }

    }
    private static Dictionary<ENUM_LANGUAGE, Dictionary<string, string>> Dic;
    public static bool Use_Comma_As_Decimal_Mark;
    private static bool Inited = false;
    /// <summary>
    /// Inited is set first, so any later call does nothing, even if loading failed.
    /// </summary>
    public static void Init()
    {
        if (!Inited)
        {
            Inited = true;
            // On first run the detected language is saved, so later runs read the stored choice
            // instead.
            if (!PlayerPrefs.HasKey("Language"))
            {
                GetSystemCultrueInfo();
                PlayerPrefs.SetInt("Language", (int)Current);
            }
            else
                Current = (ENUM_LANGUAGE)PlayerPrefs.GetInt("Language");
            // Only a stored 1 sets the flag; a missing key reads as 0.
            Use_Comma_As_Decimal_Mark = PlayerPrefs.GetInt("Decimal_Mark", 0) == 1;
            GetPath();
            LoadAll();
        }
    }
    private static string Path;
    /// <summary>
    /// The editor reads from StreamingAssets, iOS from the data path and Android from inside the
    /// package through a jar: URL. Other platforms leave Path null, and LoadAll then loads nothing.
    /// </summary>
    private static void GetPath()
    {
        string temp = null;
        string LocalizationPath = "/Data/Localization/";
        if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor)
        {
            temp = "file://" + Application.streamingAssetsPath + LocalizationPath;
        }
        else
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            temp = "file://" + Application.dataPath + LocalizationPath;
        }
        else
        if (Application.platform == RuntimePlatform.Android)
        {
            temp = "jar:file://" + Application.dataPath + "!/assets/" + LocalizationPath;
        }
        Path = temp;
    }
    /// <summary>
    /// Opens the CSV through WWW and checks its error once. It then polls in 10 ms sleeps until the
    /// download is done, blocking the calling thread. Each line matching the pattern is split at
    /// its first comma into code and text. An error returns an empty table.
    /// </summary>
    private static Dictionary<string, string> LoadLanguageText(ENUM_LANGUAGE lan)
    {
        using (WWW w = new WWW(Path + lan + ".csv"))
        {
            Dictionary<string, string> Temp = new Dictionary<string, string>();
            if (!string.IsNullOrEmpty(w.error))
            {
                Debug.LogError(w.error);
                return Temp;
            }
            while (true)
            {
                if (!w.isDone)
                {
                    Thread.Sleep(10);
                    continue;
                }
                // The pattern is uppercase letters, an underscore, 1 to 30 more characters, a
                // comma, then nonempty text; e.g. AC_12_name,Hello matches. Because the split uses
                // the first comma, the text may contain commas but the code may not.
                Regex regex = new Regex(@"^([A-Z]+[_].{1,30})[,](.+)$");
                // Lines are split on either a CRLF or a lone LF line ending.
                string[] lines = Regex.Split(w.text, "\r?\n");
                for (int index = 0; index < lines.Length; index++)
                {
                    if (regex.IsMatch(lines[index]))
                    {
                        int indexOfcomma = lines[index].IndexOf(',');
                        string code = lines[index].Substring(0, indexOfcomma);
                        string Text = lines[index].Substring(indexOfcomma + 1);
                        Debug.Log(Text);
                        // Dictionary.Add throws on a repeated code; the exception leaves this
                        // method, and LoadAll then drops that whole language.
                        Temp.Add(code, Text);
                    }
                }
                return Temp;
            }
        }
    }
    /// <summary>
    /// Lists the localization folder on disk and loads every CSV whose name is a language enum
    /// value. When the folder cannot be listed, each supported language is requested directly.
    /// </summary>
    static void LoadAll()
    {
        if (Path != null)
        {
            string docPath = Path.Substring(Path.IndexOf("file://") + 7);
            DirectoryInfo root = new DirectoryInfo(docPath);
            Dic = new Dictionary<ENUM_LANGUAGE, Dictionary<string, string>>();
            // When that path is not an existing directory, each language in SupportLanguagelist is
            // requested through WWW instead; a failure skips only that language.
            if (!root.Exists)
            {
                foreach (ENUM_LANGUAGE lan in SupportLanguagelist)
                {
                    try
                    {
                        Dic.Add(lan, LoadLanguageText(lan));
                    }
                    catch (Exception)
                    {

                    }
                }
                return;
            }
            FileInfo[] files = root.GetFiles();
            for (int i = 0; i < files.Length; i++)
            {
                // Skips .meta files. The rest of the file name, minus .csv, goes to
                // Override.ToEnum; if that throws, the file is ignored.
                if (!files[i].Name.Contains(".csv.meta"))
                {
                    try
                    {
                        ENUM_LANGUAGE lan = Override.ToEnum<ENUM_LANGUAGE>(files[i].Name.Replace(".csv", string.Empty));
                        Dic.Add(lan, LoadLanguageText(lan));
                    }
                    catch (Exception)
                    {

                    }


                }
            }
        }
        else
        {
            // Dic stays null here, so GetText returns every table code unchanged.
            Debug.Log(new Exception("No Path"));
            return;
        }
    }
}
