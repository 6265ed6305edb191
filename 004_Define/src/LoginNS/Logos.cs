/*
 * Plays a sequence of logo screens on this object's Image. Each Logo is shown solid for SolidTime
 * seconds, then the child FadeoutPanel's alpha rises toward Fadeto over FadeoutTime seconds. Next
 * then moves on, or deactivates the object after the last logo. RunTime is the per-logo clock that
 * Update advances and Next resets. A pointer press calls Skip, which advances early only once
 * Static.Eternal.Inited is true and the current logo is skippable.
 */
using System.Collections.Generic;   
using UnityEngine;  
using UnityEngine.EventSystems; 
using UnityEngine.UI;   

namespace LoginNS
{
    public class Logos : MonoBehaviour, IPointerDownHandler
    {
        [HideInInspector]
        public List<Logo> List = new List<Logo>();
        [HideInInspector]
        public int Current = 0;
        [HideInInspector]
        public float RunTime = 0;
        [HideInInspector]
        public Image LogoPanel;
        [HideInInspector]
        public Image FadeoutPanel;
        [HideInInspector]
        private bool Inited = false;
        public void Start()
        {
            // Init reads List[0], so this default entry must be added before it; the entry has no
            // sprite and fades to black after 2 s solid.
            List.Add(new Logo()
            {
                SolidTime = 2,
                FadeoutTime = 2,
                Fadeto = Color.black,
                Image = null,
                Skipable = true,
            });
            Init();
        }
        public void Init()
        {
            // Guard so repeated calls keep the current position and timer.
            if (!Inited)
            {
                Inited = true;
                Current = 0; 
                RunTime = 0;
                LogoPanel = GetComponent<Image>();
                // Expects the first child to carry the Image used as the fade overlay.
                FadeoutPanel = this.transform.GetChild(0).GetComponent<Image>();
                LogoPanel.sprite = List[Current].Image;
                FadeoutPanel.color = new Color
                    (
                        List[Current].Fadeto.r,
                        List[Current].Fadeto.g,
                        List[Current].Fadeto.b,
                        0
                    );
            }
        }
        public void Update()
        {
            // Example with SolidTime 2 and FadeoutTime 2: at RunTime 3 the overlay alpha is
            // (3-2)/2 = 0.5, and once RunTime passes 4 Next runs.
            if (List[Current].SolidTime < RunTime)     //Fadeout
            {
                if (List[Current].FadeoutTime > RunTime - List[Current].SolidTime)
                {
                    Fadeout((RunTime - List[Current].SolidTime) / List[Current].FadeoutTime);
                }
                else
                {           //Go to next picture (Or end)
                    Next();
                }
            }
            // Advanced after the check, so the first frame of each logo is evaluated at RunTime 0.
            RunTime += Time.deltaTime;
        }
        public void Skip()
        {
            if (Static.Eternal.Inited)
            {
                if (List[Current].Skipable)
                {
                    Next(); //Go to next picture (Or end)
                }
            }
        }
        public void Next()
        {
            // Deactivating the object also stops Update, so the sequence ends here.
            if (Current == List.Count-1)
            {
                //After Last Logo, disappear...
                this.gameObject.SetActive(false);
            }
            else
            {
                Current++;
                RunTime = 0;
                LogoPanel.sprite = List[Current].Image;
                FadeoutPanel.color = new Color
                    (
                        List[Current].Fadeto.r,
                        List[Current].Fadeto.g,
                        List[Current].Fadeto.b,
                        0
                    );
            }
        }
        public void Fadeout(float p)
        {
            FadeoutPanel.color = new Color
                (
                    List[Current].Fadeto.r,
                    List[Current].Fadeto.g,
                    List[Current].Fadeto.b,
                    p
                );
        }
        public void OnPointerDown(PointerEventData eventData)
        {
            Skip();
        }
        
        
    }
    public class Logo
    {
        public Sprite Image;
        public bool Skipable;
        public float SolidTime;
        public float FadeoutTime;
        public Color Fadeto;
    }
}
