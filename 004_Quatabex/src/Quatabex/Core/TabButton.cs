/*
 * Forwards its pointer events to its TabGroup, which handles the sprites, locking and tab
 * switching.
 */
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.Events;

namespace Quatabex.Core
{
    public class TabButton : MonoBehaviour, IPointerClickHandler, IPointerEnterHandler, IPointerExitHandler
    {
        public TabGroup tabGroup;
        public Image background;
        public int tabIndex;
        public UnityEvent OnClick;
        public TextMeshProUGUI text;
        
        public void OnPointerClick(PointerEventData eventData)
        {
            tabGroup.OnTabSelected(this);
            
            // OnClick runs only while the group is unlocked. OnTabSelected makes the same check
            // before switching.
            if (OnClick != null && !tabGroup.locked)
            {
                OnClick.Invoke();
            }
        }

        public void OnPointerEnter(PointerEventData eventData)
        {
            tabGroup.OnTabEnter(this);
        }
        public void OnPointerExit(PointerEventData eventData)
        {
            tabGroup.OnTabExit(this);
        }

        void Start()
        {
            // Replaces any inspector value with the Image on this GameObject.
            background = GetComponent<Image>();
        }
    }
}
