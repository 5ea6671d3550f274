using DG.Tweening;
using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.UI
{
    /// <summary>
    /// The cinematic frame shown while a cutscene runs. It stays hidden when no cutscene plays, while the
    /// UIs are hidden (recording mode), and after the hide-UI cheat.
    /// </summary>
    public class CutsceneUI : SingletonFindableMonobehavior<CutsceneUI>
    {
        [Header("References")]
        [SerializeField] private GameObject cutsceneRoot;
        [SerializeField] private CanvasGroup canvasGroup;

        [Header("Settings")]
        [SerializeField] private float fadeDuration = 0.5f;

        private bool _cheatHidden;

        /// <summary>Shows the frame if a cutscene is playing and the UIs are not hidden.</summary>
        public void Show()
        {
            if (!UIHider.UisAreVisible)
            {
                return;
            }
            _cheatHidden = false;

            var cutsceneManager = SingletonFindableMonobehavior<CutsceneManager>.Instance;
            if (!cutsceneManager || !cutsceneManager.CutsceneIsPlaying())
            {
                return;
            }

            if (cutsceneRoot) cutsceneRoot.SetActive(true);
            if (canvasGroup)
            {
                canvasGroup.DOKill();
                canvasGroup.DOFade(1f, fadeDuration).SetUpdate(true);
            }
        }

        /// <summary>Hides the frame at once; with setInactive the frame object is switched off as well.</summary>
        public void Hide(bool setInactive = true)
        {
            if (canvasGroup)
            {
                canvasGroup.DOKill();
                canvasGroup.alpha = 0f;
            }
            if (setInactive && cutsceneRoot) cutsceneRoot.SetActive(false);
        }

        /// <summary>The hide-UI cheat: the frame stays off until the UIs are shown again.</summary>
        public void CheatHideUI()
        {
            _cheatHidden = true;
            Hide(true);
        }

        private void LateUpdate()
        {
            if (_cheatHidden && canvasGroup && canvasGroup.alpha > 0f) Hide(true);
        }
    }
}
