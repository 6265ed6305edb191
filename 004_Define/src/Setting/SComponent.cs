using UnityEngine;

namespace Setting
{
    /// <summary>
    /// Base of the page items; pages call UpdateText on every item when the language changes.
    /// </summary>
    public class SComponent : MonoBehaviour
    {
        [HideInInspector]
        public string ItemName_Code;
        [HideInInspector]
        public Commit Commit;
        /// <summary>
        /// Vertical space the item takes in its page, used to stack items downward.
        /// </summary>
        [HideInInspector]
        public int Height;

        // Use this for initialization
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {
        }
        /// <summary>
        /// Items override this to refresh localised text and RTL layout.
        /// </summary>
        public virtual void UpdateText()
        {

        }
    }
}
