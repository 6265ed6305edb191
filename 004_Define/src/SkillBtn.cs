/*
 * Skill button with a cooldown overlay, a disable overlay and pressed and unpressed icons; it
 * cannot be made interactable while the cooldown overlay is active.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.EventSystems;
using UnityEngine.Events;

public class SkillBtn : MonoBehaviour,IPointerDownHandler,IPointerUpHandler
{
    Button skillBtn;
    Image CD;
    Image skillOnIcon;
    Image skillOffIcon;
    Image disable;
    List<Sprite> sprites;
    public bool interactable
    {
        get { return skillBtn.interactable; }
        set { SetInteractable(value); }
    }
    public bool cDActive
    {
        get { return CD.gameObject.activeSelf; }
    }

    void Awake()
    {
        skillBtn = GetComponent<Button>();
        CD = transform.Find("CD").GetComponent<Image>();
        skillOnIcon = transform.Find("SkillOnIcon").GetComponent<Image>();
        skillOffIcon = transform.Find("SkillOffIcon").GetComponent<Image>();
        disable = transform.Find("Disable").GetComponent<Image>();
        // Skill sprites come from a ResourcesAssets asset loaded in each button's Awake.
        sprites = Resources.Load<ResourcesAssets>(
            "Image/HeroSkill/HeroSkill").Sprites;
    }

    public void AddListener(UnityAction call)
    {
        skillBtn.onClick.AddListener(call);
    }

    public void SetSkillIcon(string hero)
    {
        // Looks for a sprite named "Skill_" plus the hero text; if none matches, all three images
        // keep their current sprites.
        string str = "Skill_" + hero;
        foreach (Sprite sprite in sprites)
        {
            if (sprite.name.Equals(str))
            {
                CD.sprite = sprite;
                skillOnIcon.sprite = sprite;
                skillOffIcon.sprite = sprite;
                break;
            }
        }
    }

    private void SetInteractable(bool value)
    {
        // Enabling is refused while the cooldown overlay shows; disabling always applies.
        if (value && cDActive) return;
        skillBtn.interactable = value;
    }

    public void SetDisableActive(bool value)
    {
        disable.gameObject.SetActive(value);
    }

    public void SetCDActive(bool value)
    {
        // The overlay toggles first, so turning the cooldown off enables the button.
        CD.gameObject.SetActive(value);
        interactable = !value;
    }

    public void SetCDValue(float value)
    {
        CD.fillAmount = value;
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        // Swaps to the off icon only when the button can be pressed; release always restores the
        // on icon.
        if (!interactable || cDActive) return;
        skillOnIcon.gameObject.SetActive(false);
        skillOffIcon.gameObject.SetActive(true);
    }
    public void OnPointerUp(PointerEventData eventData)
    {
        skillOnIcon.gameObject.SetActive(true);
        skillOffIcon.gameObject.SetActive(false);
    }
}
