/*
 * Holds the single tooltip that lists a field's rules: Init registers it as InputCheck.CheckText,
 * caches its Text and hides it until an InputCheck is pressed.
 */
using UnityEngine;
using UnityEngine.UI;

namespace LoginNS
{
    public class CheckText : MonoBehaviour
    {
        [HideInInspector] public Text Text;
        private bool Inited = false;
        public void Init()
        {
            if (!Inited)
            {
                Inited = true;
                InputCheck.CheckText = this;
                Text = GetComponentInChildren<Text>();
                gameObject.SetActive(false);
            }
        }

        private void Start()
        {
            Init();
        }

        public void UpdateUI()
        {
            Text.alignment = Language.LefttoRight ? TextAnchor.UpperLeft : TextAnchor.UpperRight;
        }
    }
}
