/*
 * Shows timed alert messages from the static Guys events in a panel that drops in from above the
 * screen and slides back out. A post stores its message id, sets the text, tweens the panel in,
 * plays an FMOD alert and resets the display timer. Update hides the panel once the timer has
 * elapsed, through the same clear handler that Guys.GuysCleared uses. Both the tweens and the
 * timer run on unscaled time.
 */
using DG.Tweening;
using FMODUnity;
using Quatabex.Utility;
using TMPro;
using UnityEngine;

namespace Quatabex.UI
{
    public class GuysBoxUI : MonoBehaviour 
    {
        static readonly int AnimatorParamActive = Animator.StringToHash("Active");
        static readonly int AnimatorParamUpdate = Animator.StringToHash("Update");

        [SerializeField] private float displayTime = 4f;
        
        [SerializeField] private TextMeshProUGUI textTMP;

        [SerializeField] private Animator animator;

        private Timer _displayTimer;

        /// <summary>
        /// The id of the message on display, or -1 when none is shown; Update only checks the timer
        /// while this is 0 or more.
        /// </summary>
        private int _msgId = -1;
        [SerializeField] private RectTransform rectTransform;

        [SerializeField] private float transitionTime = 0.5f;
        private Vector2 shownPos;
        private Vector2 hiddenPos;
        
        [SerializeField] private EventReference fmodAlertER;

        void Awake()
        {
            shownPos = rectTransform.anchoredPosition;
            // This places the panel 300 units above its shown spot before the first post.
            hiddenPos = shownPos + new Vector2(0, 300);
            rectTransform.anchoredPosition = hiddenPos;
            _displayTimer = new Timer(displayTime);
        }

        void OnEnable()
        {
            Guys.GuysPosted += OnGuysPostedCallback;
            Guys.GuysCleared += OnGuysClearedCallback;
        }

        void OnDisable()
        {
            Guys.GuysPosted -= OnGuysPostedCallback;
            Guys.GuysCleared -= OnGuysClearedCallback;
        }

        void Update()
        {
            // The elapsed check runs before this frame's Tick, so hiding can happen one frame
            // after the timer reaches its limit.
            if (_msgId >= 0 && _displayTimer.HasElapsed())
            {
                OnGuysClearedCallback(_msgId);
            }

            // Unscaled delta keeps the countdown running while Time.timeScale is 0.
            _displayTimer.Tick(Time.unscaledDeltaTime);
        }

        void OnGuysPostedCallback(int msgId, string text, int amount)
        {
            _msgId = msgId;
            textTMP.text = text;
            ShowPanel();
            UpdatePanel();
            RuntimeManager.PlayOneShot(fmodAlertER);
            _displayTimer.Reset();
        }

        void OnGuysClearedCallback(int msgId)
        {
            // A clear for an older id is ignored, so a newer message that replaced it stays on
            // screen.
            if (msgId != _msgId) return;
            
            _msgId = -1;
            HidePanel();
            
        }

        void ShowPanel()
        {
            // The start point is above the top edge by Screen.height plus the panel's height; for
            // example, 1080 + 200 gives y 1280 before the bounce down to shownPos.
            var start = new Vector2(shownPos.x, Screen.height + rectTransform.rect.height);
            rectTransform.anchoredPosition = start;
            // SetUpdate(true) makes DOTween ignore timeScale, so the bounce also plays while the
            // game is paused.
            rectTransform.DOAnchorPos(shownPos, transitionTime)
                .SetEase(Ease.OutBounce, 0.8f).SetUpdate(true);
        }

        void HidePanel()
        {
            // The panel leaves toward the same off-screen point that ShowPanel starts from.
            var destination = new Vector2(shownPos.x, Screen.height + rectTransform.rect.height);
            rectTransform.DOAnchorPos(destination, transitionTime)
                .SetEase(Ease.InQuad, 0.8f).SetUpdate(true);
        }
        
        void UpdatePanel()
        {
            rectTransform.anchoredPosition = hiddenPos;
            
            ShowPanel();
        }
    }
}
