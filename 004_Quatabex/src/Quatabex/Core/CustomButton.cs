/*
 * A tab-header button that switches its TabGroup to tabIndex on click and then plays a short
 * pressed-sprite flash. Hover swaps between the normal and highlighted sprites, except while the
 * flash runs.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Quatabex.Core
{
    public class CustomButton : MonoBehaviour, IPointerClickHandler, IPointerEnterHandler, IPointerExitHandler
    {
        private Image _image;
        private Coroutine _coroutine;
        /// <summary>
        /// True for the length of the pressed flash. The hover handlers check it so they don't
        /// overwrite the pressed sprite.
        /// </summary>
        private bool _isAnimating;
        
        public Sprite normal;
        public Sprite highlighted;
        public Sprite pressed;
        public TabGroup tabGroup;
        public int tabIndex;

        /// <summary>
        /// Stopping a running flash first means a second click restarts the 0.175 s flash instead
        /// of overlapping it.
        /// </summary>
        public void StartAnimation()
        {
            if (_coroutine != null)
            {
                StopCoroutine(_coroutine);
            }

            _coroutine = StartCoroutine(ButtonAnimaton());
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            tabGroup.SwitchToTab(tabIndex);
            StartAnimation();
        }

        public void OnPointerEnter(PointerEventData eventData)
        {
            if (_isAnimating)
            {
                return;
            }
            _image.sprite = highlighted;
        }

        public void OnPointerExit(PointerEventData eventData)
        {
            if (_isAnimating)
            {
                return;
            }
            _image.sprite = normal;
        }

        /// <summary>
        /// Shows the pressed sprite for 0.175 s of realtime, so the flash also runs while
        /// Time.timeScale is 0. Afterwards it always returns to the normal sprite, even if the
        /// cursor is still over the button. The null check fetches the Image if _image is still
        /// unset.
        /// </summary>
        public IEnumerator ButtonAnimaton()
        {
            _isAnimating = true;

            if (_image == null)
            {
                _image = GetComponent<Image>();
            }

            _image.sprite = pressed;

            yield return new WaitForSecondsRealtime(0.175f);

            _image.sprite = normal;

            _isAnimating = false;
        }

        private void Awake()
        {
            _image = GetComponent<Image>();
        }
    }
}
