/*
 * Shows a waiting indicator. Code sets the Set flag, for example through the static Instance
 * assigned in Start. Update shows or hides the child image to match and, while it is shown, swaps
 * in the next ASCII_Anim frame every 0.2 seconds.
 */
using Define;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;
using Newtonsoft.Json;

namespace Eternal
{
    public class WaitForAsync : MonoBehaviour
    {
        [HideInInspector]
        public static WaitForAsync Instance;

        public bool Set;
        private ASCII_Anim Waiting = new ASCII_Anim(false, "@      #"
            , "@>    #", "@>>  #", "@>>>#", "@  >>#", "@    >#"
            , "@      #"
            , "@    <#", "@  <<#", "@<<<#", "@<<  #", "@<    #");

        Image Image;
        bool Current;
        Text Text;

        float time = 0f;

        void Start()
        {
            Instance = this;
            Image = GetComponentInChildren<Image>();
            Image.gameObject.SetActive(false);
            // Passes true because the image was just deactivated, and an inactive child would
            // otherwise be skipped.
            Text = Image.GetComponentInChildren<Text>(true);
            Current = Image.gameObject.activeInHierarchy;
        }

        void Update()
        {
            // Activation changes only when the flag differs from the last state applied.
            if (Set != Current)
            {
                Current = Set;
                Image.gameObject.SetActive(Current);
            }
            if (Set)
            {
                time += Time.deltaTime;
                if (time > 0.2)
                {
                    Text.text = Waiting.Next;
                    time = 0;
                }
            }
        }
    }
}
