/*
 * Shows one reward from an opened box. Awake looks up the child images, texts, weapon holder and
 * star grid by name, so those children must exist. setcontent parses kind as a PropType, hides the
 * reward widgets by scaling them to zero, then scales up and fills in the widgets that kind needs.
 * Hero and skin rewards also place the go model through setgo, while weapon rewards parent the
 * model under a named weapon slot and show stars through setstar.
 */
using System;
using System.Security.Policy;
using UnityEngine;
using UnityEngine.UI;

///box 获得展示模块
public class BoxresultItem : MonoBehaviour
{
    Image image; //奖励图片
    Image image2; //体力
    Image imagetitle; //头衔
    Image tower; //炮塔
    Text titlecontent; //头衔文字
    GameObject go; //装载饰品
    GameObject weapon;  //装饰武器
    GridLayoutGroup stargrid; //星星网格
    Image star0; //星星1-3
    Image star1;
    Image star2;
    Text text;
    Color oldcolor; 
    void Awake()
    {
        init();
    }
    /// <summary>
    /// 初始化
    /// </summary>
    void init()
    {
        image = transform.Find("Image").GetComponent<Image>();
        image2 = transform.Find("Image2").GetComponent<Image>();
        imagetitle = transform.Find("ImageTitle").GetComponent<Image>();
        tower = transform.Find("Tower").GetComponent<Image>();
        titlecontent = imagetitle.transform.Find("content").GetComponent<Text>();
        text = transform.Find("Text").GetComponent<Text>();
        weapon = transform.Find("Weapon").gameObject;
        stargrid = transform.Find("Stargrid").GetComponent<GridLayoutGroup>();
        star0 = stargrid.transform.Find("Image0").GetComponent<Image>();
        star1 = stargrid.transform.Find("Image1").GetComponent<Image>();
        star2 = stargrid.transform.Find("Image2").GetComponent<Image>();
        // The star grid stays hidden until setstar runs for a weapon reward.
        stargrid.transform.localScale = Vector3.zero;
    }
    /// <summary>
    /// 设置显示内容
    /// </summary>
    /// <param name="kind"></param>
    /// <param name="ID"></param>
    public void setcontent(string kind, string ID)
    {
        // Enum.Parse throws for a name that is not a PropType, so the final else only sees names
        // that parse but have no branch.
        PropType temp = (PropType)Enum.Parse(typeof(PropType), kind);
        // Widgets are hidden by zero scale rather than SetActive, so each branch only rescales the
        // widgets it shows.
        tower.transform.localScale = Vector3.zero;
        image.transform.localScale = Vector3.zero;
        image2.transform.localScale = Vector3.zero;
        imagetitle.transform.localScale = Vector3.zero;
        // Gold and energy rewards show the amount passed in ID as text.
        if (temp == PropType.GOLDCOIN)
        {
            image.transform.localScale = Vector3.one;
            imagetitle.transform.localScale = Vector3.zero;
            text.text = ID;
        }
        else if (temp == PropType.TOWER)
        {
            tower.transform.localScale = Vector3.one;
            image.transform.localScale = Vector3.zero;
            imagetitle.transform.localScale = Vector3.zero;
            tower.sprite = TowerManager.Instance.GetTowerSprite(ID);
            text.text = Multilingual.GetLanguage("Tower_Name_" + ID);
        }
        else if (temp == PropType.TITLE)
        {
            image.transform.localScale = Vector3.zero;
            imagetitle.transform.localScale = Vector3.one;
            text.text = "称号";
            string content = ID;
            // The font size depends on title length: 1 character gives 100, 2 or 4 give 60, 3
            // gives 40, and 5 gives 40 with a line break after the second character, so "ABCDE"
            // becomes "AB\nCDE". Any other length keeps the previous font size.
            if (content.Length == 1)
            {
                titlecontent.fontSize = 100;
            }
            else if (content.Length == 2 || content.Length == 4)
            {
                titlecontent.fontSize = 60;
            }
            else if (content.Length == 3)
            {
                titlecontent.fontSize = 40;
            }
            else if (content.Length == 5)
            {
                titlecontent.fontSize = 40;
                content = content.Insert(2, "\n");
            }
            titlecontent.text = content;
        }
        else if (temp == PropType.HERO)
        {
            imagetitle.transform.localScale = Vector3.zero;
            setgo();
            text.text = Multilingual.GetLanguage("RI_" + ID + "_Name");
        }
        else if (temp == PropType.SKIN) //人物的服装
        {
            imagetitle.transform.localScale = Vector3.zero;
            text.text = Multilingual.GetLanguage(ID + "_name");
            setgo();
            text.text = Multilingual.GetLanguage(ID + "_name");
        }
        else if (temp == PropType.WEAPON)
        {
            // A weapon ID is split on '_': part 0 names the child under Weapon that holds the
            // model, part 2 gives the star count and part 3 the quality, so the ID needs at least
            // four parts.
            string[] str = ID.Split('_');
            imagetitle.transform.localScale = Vector3.one;
            Debug.Log(str[1]);
            // The image is shown at full scale but with alpha 0.
            image.color = new Color(oldcolor.r, oldcolor.g, oldcolor.b, 0);
            image.transform.localScale = Vector3.one;
            go.transform.parent = weapon.transform.Find(str[0]).transform;
            go.transform.localPosition = Vector3.zero;
            go.transform.localScale = Vector3.one;
            go.transform.localEulerAngles = Vector3.zero;
            Renderer[] rs = go.GetComponentsInChildren<Renderer>();
            for (int i = 0; i < rs.Length; i++)
            {
                // Every renderer under the model moves to the UI layer so it is drawn with the
                // interface.
                rs[i].gameObject.layer = LayerMask.NameToLayer("UI");
            }
            text.text = Multilingual.GetLanguage("Boxitem_weapon");
            titlecontent.text = string.Empty;
            setstar(str[2], str[3]);
        }
        else if (temp == PropType.ENERGY)
        {
            image2.transform.localScale = Vector3.one;
            imagetitle.transform.localScale = Vector3.zero;
            text.text = ID;
        }
        else
        {
            Debug.LogError("不能识别的类型：" + kind);
        }
    }
    /// <summary>
    /// 设置go
    /// </summary>
    void setgo()
    {
        image.color = new Color(oldcolor.r, oldcolor.g, oldcolor.b, 0);
        image.transform.localScale = Vector3.one;
        // Places the model under this item at 100 times scale, 55 units down and turned 90 degrees
        // about y.
        go.transform.parent = transform;
        go.transform.localScale = Vector3.one * 100;
        go.transform.localPosition = new Vector3(0, -55f, 0);
        go.transform.localRotation = Quaternion.Euler(0, 90, 0);
    }
    /// <summary>
    /// 设置星星
    /// </summary>
    /// <param name="str"></param>
    void setstar(string str,string quality)
    {
        stargrid.transform.localScale = Vector3.one;
        star0.gameObject.SetActive(true);
        star1.gameObject.SetActive(true);
        star2.gameObject.SetActive(true);
        // new Color() is fully transparent black, so a quality outside "1" to "6" leaves the stars
        // invisible.
        Color color = new Color();
        switch (quality)
        {
            case "1":
                color = Color.white;
                break;
            case "2":
                color = Color.green;
                break;
            case "3":
                color = Color.blue;
                break;
            case "4":
                color = new Color32(223, 66, 223, 255);
                break;
            case "5":
                color = new Color32(255, 120, 0, 255);
                break;
            case "6":
                color = Color.red;
                break;
        }
        star0.color = color;
        star1.color = color;
        star2.color = color;
        Debug.Log(str);
        // A star count other than "1" to "3" leaves all three stars active, as set above.
        if (str =="1")
        {
            star0.gameObject.SetActive(true);
            star1.gameObject.SetActive(false);
            star2.gameObject.SetActive(false);
        }
        else if (str == "2")
        {
            star0.gameObject.SetActive(true);
            star1.gameObject.SetActive(true);
            star2.gameObject.SetActive(false);
        }
        else if (str == "3")
        {
            star0.gameObject.SetActive(true);
            star1.gameObject.SetActive(true);
            star2.gameObject.SetActive(true);
        }
    }
}
