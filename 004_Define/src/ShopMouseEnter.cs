/*
 * Holds the hover text for one shop item and shows it in a shared detail panel while the pointer
 * is over the item. SetContent stores a title, a detail string and up to three magic lines;
 * ShowDetail copies them into the panel on enter, and HideDetail closes it on exit.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ShopMouseEnter : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{

    public Image Detail;
    public Button ItemTrigger;
    public Text title;
    public string DetailTitle;
    public Text infos;
    public string Infos;
    public Text[] MagicText;
    /// <summary>
    /// InitTrigger creates exactly three slots, which caps the magic lines SetContent can store.
    /// </summary>
    public List<string> MagicWord;
    
    

    /// <summary>
    /// Must run before SetContent, which writes into MagicWord.
    /// </summary>
    public void InitTrigger()
    {
        LuaManager.Instance.InitLuaTable(GetType().Name);
        MagicWord = new List<string>() { string.Empty, string.Empty, string.Empty };
        ItemTrigger= transform.GetComponent<Button>();
        ItemTrigger.onClick.AddListener(ChoosenItem);
    }

    public void OnPointerEnter(PointerEventData eventData) {
        ShowDetail();
    }
    /// <summary>
    /// Empty magic lines were deactivated by ShowDetail; reactivating them here lets the next item
    /// reuse every line.
    /// </summary>
    public void OnPointerExit(PointerEventData eventData) {
        for (int i = 0; i < MagicText.Length; i++) {
            MagicText[i].gameObject.SetActive(true);
        }
        HideDetail();
    }
    /// <summary>
    /// The string "null" clears the detail. More magics than MagicWord's three slots, or more
    /// MagicText entries than three, would index past the list.
    /// </summary>
    public void SetContent(string Title, string Detail, List<string> magics)
    {
        DetailTitle = Title;
        if (Detail != "null")
        {
            Infos = Detail;
        }
        else
        {
            Infos = string.Empty;
        }
        if(magics!=null&& magics.Count> 0)
        {
            for (int i = 0; i < magics.Count; i++)
            {
                MagicWord[i] = magics[i];
            }
            for (int i = magics.Count; i < MagicText.Length; i++)
            {
                MagicWord[i] = string.Empty;
            }
        }
        else
        {
            for (int i = 0; i < MagicWord.Count; i++)
            {
                MagicWord[i] = string.Empty;
            }
        }
    }

    private void ChoosenItem() {

        
    }
    /// <summary>
    /// An empty or null title shows nothing, so items given no content keep the panel closed.
    /// </summary>
    private void ShowDetail()
    {
        if (DetailTitle == null||DetailTitle== string.Empty)
        {
            return;
        }
        title.text = DetailTitle;
        infos.text = Infos;
        for (int i = 0; i < MagicText.Length; i++)
        {
            if (MagicWord[i] == string.Empty) {
                MagicText[i].text = MagicWord[i];
                MagicText[i].gameObject.SetActive(false);
            }
            else {
                MagicText[i].text = MagicWord[i];
            }
        }
        Detail.gameObject.SetActive(true);
    }
    private void HideDetail()
    {
        Detail.gameObject.SetActive(false);
    }
}
