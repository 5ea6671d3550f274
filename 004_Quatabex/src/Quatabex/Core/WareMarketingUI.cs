/*
 * Hide deactivates the entry and resets its count text to "x1" for the next time it is shown.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Quatabex.Core
{
    public class WareMarketingUI : MonoBehaviour
    {
        public TextMeshProUGUI countTMP;
        public Image image;
        public Transform t;

        public void Hide()
        {
            gameObject.SetActive(false);
            countTMP.text = "x" + 1;
        }
        
    }
}
