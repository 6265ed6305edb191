/*
 * Wraps one input row: Init finds its Image, Check and InputField children once and lays them out,
 * and Input reads and writes the field's text. UpdateCheck re-validates typed text and updates the
 * mark only while AccountPanel.State is Register.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LoginNS
{
    public class InputPart : MonoBehaviour
    {
        public string Field_Code;
        [HideInInspector] public InputField InputField;
        [HideInInspector] public Image Image;
        [HideInInspector] public RectTransform MainRect;
        [HideInInspector] public RectTransform ImageRect;
        [HideInInspector] public InputCheck Check;
        private bool Inited = false;
        public string Input
        {
            get { return InputField.text; }
            set { InputField.text = value; }
        }
        public void Init()
        {
            if (!Inited)
            {
                Inited = true;
                MainRect = GetComponent<RectTransform>();
                Image = transform.Find("Image").GetComponent<Image>();
                Check = transform.Find("Check").GetComponent<InputCheck>();
                Check.Init();
                InputField = transform.Find("InputField").GetComponent<InputField>();
                ImageRect = Image.GetComponent<RectTransform>();
                UpdateUI();
            }
        }
        public void UpdateUI()
        {
            // Places the icon at one end and the check mark at the other, each inset by half the
            // row height, with Language.UIInt choosing the side. A 700 by 100 row with a UIInt of
            // 1 gives x -300 and x 300.
            ImageRect.anchoredPosition = new Vector2(Language.UIInt * (-MainRect.rect.width + MainRect.rect.height) / 2, 0);
            Check.Rect.anchoredPosition = new Vector2(Language.UIInt * (MainRect.rect.width - MainRect.rect.height) / 2, 0);
            Text text = InputField.placeholder.GetComponent<Text>();
            text.alignment = Language.LefttoRight ? TextAnchor.MiddleLeft : TextAnchor.MiddleRight;
            InputField.textComponent.alignment = Language.LefttoRight ? TextAnchor.MiddleLeft : TextAnchor.MiddleRight;
            // The placeholder is the localized text for Field_Code, which is set in the inspector.
            text.text = Language.GetText(Field_Code);
        }
        public void UpdateCheck(string input)
        {
            if (AccountPanel.State == AccountPanel.LoginState.Register)
            {
                // The Check is activated on the first edit if it is not already showing.
                if (!Check.gameObject.activeInHierarchy)
                {
                    Check.gameObject.SetActive(true);
                }
                Check.CheckInput(input);
                Check.UpdateMark();
            }
        }
    }
}
