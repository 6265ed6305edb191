/*
 * Fills one row of the leaderboard from RankPanel's shared lists. Init looks up the row's child
 * widgets and must run before Setcontent. Setcontent uses ranknumber, a zero-based index, and
 * ranktype to choose between the fame list and the win-streak list. It shows the name, value and
 * icon when that index exists and an empty row otherwise, and the top three rows get a mark and a
 * highlight colour.
 */
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.UI;

public class RankItem : MonoBehaviour
{
    public RankPanel panel;
    private Image Level;
    private Text Streaking;
    public Text Ranknum;
    public Text Name;
    private Text Number; 
    private Image Icon;
    private Text IconText;
    public Image Mark;
    private Image TypeImage;
    private Image TypeImage2;
    public RankType ranktype;
    /// <summary>
    /// Zero-based position in the chosen list; row 0 shows rank 1.
    /// </summary>
    public int ranknumber;
    private void Start()
    {
    }
    void Update()
    {
    }

    public void Init() {
        // Sets up a Lua table named after this class through LuaManager before the widget lookups.
        LuaManager.Instance.InitLuaTable(this.GetType().Name);
        Level = transform.Find("Ground/TypeIcon/Fame").GetComponent<Image>();
        Streaking = transform.Find("Ground/TypeIcon/Streakind").GetComponent<Text>();

        IconText = transform.Find("Ground/PlayerIcon/Text").GetComponent<Text>();
        Ranknum = transform.Find("Ground/RankNum").GetComponent<Text>();
        Name = transform.Find("Ground/Name").GetComponent<Text>();
        Number = transform.Find("Ground/Number").GetComponent<Text>();
        Icon = transform.Find("Ground/PlayerIcon/Icon").GetComponent<Image>();
        Mark = transform.Find("Ground/Mark").GetComponent<Image>();
        TypeImage = transform.Find("Ground/TypeImage").GetComponent<Image>();
        TypeImage2 = transform.Find("Ground/TypeImage2").GetComponent<Image>();
    }

    public void Setcontent()
    {
        Ranknum.text = (ranknumber + 1).ToString();
        // Indexes 0, 1 and 2, shown as ranks 1 to 3, get the Mark and an orange name; every later
        // row hides the Mark and uses brown.
        if (ranknumber < 3)
        {
            Mark.gameObject.SetActive(true);
            Name.color = new Color32(227, 101, 0, 255);
        }
        else
        {
            Mark.gameObject.SetActive(false);
            Name.color = new Color32(119, 66, 21, 255);
        }
        switch (ranktype)
        {
            case RankType.Fame:
                TypeImage.gameObject.SetActive(true);
                TypeImage2.gameObject.SetActive(false);
                // The index must fall inside the list; a null list, or one with ranknumber or
                // fewer entries, clears the row instead.
                if (RankPanel.Instance.HonorList != null && RankPanel.Instance.HonorList.Count > ranknumber)
                {
                    this.transform.gameObject.SetActive(true);
                    Name.text = RankPanel.Instance.HonorList[ranknumber].PlayerName;
                    Number.text = RankPanel.Instance.HonorList[ranknumber].Value;
                    Level.transform.localScale = Vector3.one;
                    // The fame text is parsed as an int, and RankFameManager turns it into a level
                    // that picks the sprite named renown plus that level; a value that is not an
                    // integer makes int.Parse throw.
                    Level.sprite = AssetBundleManager.Instance.LoadAsset("CommonAssets", "Common", "renown" + RankFameManager.Instance.GetRankLevelByFame(int.Parse(Number.text))) as Sprite;
                    Streaking.text = string.Empty;
                    IconText.text = string.Empty;
                    Icon.transform.localScale = Vector3.one;

                    string iconspritename = RankPanel.Instance.HonorList[ranknumber].PlayerIcon;
                    // Icon sprites are stored under the player's icon name with Icon appended.
                    Icon.sprite = AssetBundleManager.Instance.LoadAsset("CommonAssets", "Common", iconspritename + "Icon") as Sprite;
                }
                else
                {
                    ClearItem();
                }
                break;
            case RankType.Streaking:
                Debug.LogError("Streaking");
                TypeImage.gameObject.SetActive(false);
                TypeImage2.gameObject.SetActive(true);
                if (RankPanel.Instance.WinList != null && RankPanel.Instance.WinList.Count > ranknumber)
                {
                    this.transform.gameObject.SetActive(true);
                    Name.text = RankPanel.Instance.WinList[ranknumber].PlayerName;
                    // The stored streak value is divided by 100 with integer division, so a value
                    // of 1250 shows as 12.
                    Number.text = int.Parse(RankPanel.Instance.WinList[ranknumber].Value) / 100 + string.Empty;
                    // Streak rows have no level badge, so it is scaled to zero.
                    Level.transform.localScale = Vector3.zero;
                    Streaking.text = Multilingual.GetLanguage("Toggle_Maxwin");
                    IconText.text = string.Empty;
                    Icon.transform.localScale = Vector3.one;
                    string iconspritename = RankPanel.Instance.WinList[ranknumber].PlayerIcon;
                    Icon.sprite = AssetBundleManager.Instance.LoadAsset("CommonAssets", "Common", iconspritename + "Icon") as Sprite;
                }
                else
                {
                    ClearItem();
                }
                break;
            case RankType.Empty:
                // Empty is not a real list type, so the row is left as it was.
                Debug.LogError("排行榜类型设置错误");
                break;
        }
    }
    /// <summary>
    /// Blanks the row but keeps it active, showing the localized empty text in place of the icon.
    /// </summary>
    private void ClearItem()
    {
        Name.text = string.Empty;
        Number.text = string.Empty;
        Level.transform.localScale = Vector3.zero;
        Streaking.text = string.Empty;
        IconText.text = Multilingual.GetLanguage("UI_Empty");
        Icon.transform.localScale = Vector3.zero;
        TypeImage.gameObject.SetActive(false);
        TypeImage2.gameObject.SetActive(false);
    }
}
