// The tools' prefabs: the on-screen log panel (Resources "SettingPanel/LogPanel") with the text box it writes into,
// which the repo does not hold.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    static void Tools()
    {
        PrefabParts.Define("^Resources/SettingPanel/LogPanel$", p =>
        {
            p.AddComponent<Image>();
            p.transform.Find("Text").gameObject.AddComponent<Text>();
            p.AddComponent<Eternal.LogPanel>();
        });
    }
}
