/*
 * One clickable server entry in the panel. Init stores the server data, wires up the click and
 * shows the name, all only once. A click reports the choice to the owning manager through Parent
 * and then asks the panel to close.
 */
using UnityEngine;
using UnityEngine.UI;
namespace LoginNS
{
    public class SingleDataServer : MonoBehaviour
    {
        [HideInInspector]
        public DataServersPanel Parent;
        [HideInInspector]
        public Button Button;
        public Text NameText;
        public Image image;
        public GameObject NewLabel;
        public DataServerMessage.DataServer dataServer;
        private bool Inited = false;
        // Use this for initialization
        void Start()
        {

        }

        public void Init(DataServerMessage.DataServer data)
        {
            if (!Inited)
            {
                Inited = true;
                dataServer = data;
                Button = GetComponent<Button>();
                Button.onClick.AddListener(() => { Click(); });
                // Replaces any NameText assigned in the inspector with the first Text found on
                // this object or its children.
                NameText = GetComponentInChildren<Text>();
                NameText.text = dataServer.Name;
                UpdatePos();
            }

        }

        public void UpdatePos()
        {
            // The offsets scale with Language.UIInt. For a value of 1, the name sits at x=-30, the
            // image at x=110 and the new label at (150, 50).
            NameText.GetComponent<RectTransform>().anchoredPosition = new Vector2(-30 * Language.UIInt, 0);
            image.GetComponent<RectTransform>().anchoredPosition = new Vector2(110f * Language.UIInt, 0);
            NewLabel.GetComponent<RectTransform>().anchoredPosition = new Vector2(150 * Language.UIInt, 50);

        }

        public void Click()
        {
            Parent.DataServersManager.Choose(this);
            Parent.Back();
        }
    }

}
