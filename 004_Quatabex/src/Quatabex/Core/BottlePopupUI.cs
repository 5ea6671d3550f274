/*
 * Show writes the current bottle count from the IntVariable, shows the popup and plays its sound.
 * It then starts a coroutine that hides the popup after showDuration. Calling Show again while the
 * popup is visible stops the old coroutine, so the timer starts over.
 */
using System.Collections;
using FMODUnity;
using ScriptableObjectArchitecture;
using Quatabex.Utility;
using TMPro;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// The short popup that tells the player a bottle was collected and how many they have now.
    /// </summary>
    public class BottlePopupUI : SingletonFindableMonobehavior<BottlePopupUI>
    {
        [Header("References")]
        [SerializeField] private GameObject popup;
        [SerializeField] private TMP_Text countTMP;
        [SerializeField] private IntVariable bottlesCollectedVar;

        [Header("Settings")]
        [SerializeField] private float showDuration = 2f;

        [Header("Audio")]
        [SerializeField] private EventReference popupSoundER;

        private Coroutine _hideCoroutine;

        private void Start()
        {
            // The popup is hidden only if Show has not already started its hide coroutine, so a
            // Show that runs before Start isn't undone.
            if (popup && _hideCoroutine == null)
            {
                popup.SetActive(false);
            }
        }

        public void Show()
        {
            if (countTMP && bottlesCollectedVar != null)
            {
                // For example, a value of 3 shows "x3".
                countTMP.text = "x" + bottlesCollectedVar.Value;
            }
            if (popup)
            {
                popup.SetActive(true);
            }
            RuntimeManager.PlayOneShot(popupSoundER);

            if (_hideCoroutine != null)
            {
                StopCoroutine(_hideCoroutine);
            }
            _hideCoroutine = StartCoroutine(HideAfterDelay());
        }

        private IEnumerator HideAfterDelay()
        {
            // Counts real time, so the popup still closes while the game is paused by timeScale.
            yield return new WaitForSecondsRealtime(showDuration);
            if (popup)
            {
                popup.SetActive(false);
            }
            // Cleared so that Start and the next Show know that no hide is pending.
            _hideCoroutine = null;
        }
    }
}
