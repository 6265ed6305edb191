/*
 * Start calls Init, whose body is guarded by the Inited flag but holds no statements; Update is
 * empty, so the component has no effect.
 */
using UnityEngine;

namespace LoginNS
{
    public class ServerStateCheck : MonoBehaviour
    {
        [HideInInspector]
        private bool Inited = false;
        [HideInInspector]
        public UnityEngine.UI.Text VersionPanel;

        private void Start()
        {
            Init();
        }
        public void Init()
        {
            if (!Inited)
            {

            }
        }
        private void Update()
        {

        }

    }
}
