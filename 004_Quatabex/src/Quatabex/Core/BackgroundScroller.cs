/*
 * Scrolls parallax layers by moving each one left from its starting x by an offset that wraps at
 * the layer's loopWidth, so a picture that repeats at that width seems endless. Update reads
 * public flags that other code sets. It clears each flag before acting on it, so each request runs
 * once. The terminal switch swaps the active scenery and tweens a shared speed factor to 0, which
 * slows every layer together. On the main menu, a key press while pressAnyScreenActive is set
 * swaps the prompt for the menu buttons, and FadeInUI chooses which of the two to show and fades
 * the canvas group in.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using Quatabex.Utility;
using UnityEngine;
using UnityEngine.InputSystem;

namespace Quatabex.Core
{
    /// <summary>
    /// The endlessly scrolling landscape behind the main menu and the bus ride of the intro. The intro's dialogue
    /// switches the scenery to the cliffs (switchToTransition) and then to the tunnel terminal, where the ride
    /// slows to a stop (switchToTerminal). On the main menu it also runs the "press any key" screen.
    /// </summary>
    public class BackgroundScroller : SingletonFindableMonobehavior<BackgroundScroller>
    {
        [Serializable]
        public class ScrollLayer
        {
            public Transform layer;
            [Tooltip("Units per second; farther layers are slower.")]
            public float speed = 1f;
            [Tooltip("Width after which the layer's picture repeats.")]
            public float loopWidth = 20f;
            /// <summary>
            /// Set in Awake from the layer's local x. Every frame the layer is placed at startX
            /// minus offset, so this is the anchor the scrolling is measured from.
            /// </summary>
            [NonSerialized] public float startX;
            /// <summary>
            /// Distance scrolled so far, kept in the range [0, loopWidth) by Mathf.Repeat.
            /// </summary>
            [NonSerialized] public float offset;
        }

        [Header("Scrolling")]
        [SerializeField] private List<ScrollLayer> layers = new List<ScrollLayer>();
        [SerializeField] private float scrollSpeedMultiplier = 1f;

        [Header("Intro Scenery")]
        [SerializeField] private GameObject regularScenery;
        [SerializeField] private GameObject transitionScenery;
        [SerializeField] private GameObject terminalScenery;
        [Tooltip("Time the ride takes to slow to a stop at the terminal.")]
        [SerializeField] private float stopDuration = 3f;

        [Header("Main Menu")]
        [SerializeField] private CanvasGroup menuCanvasGroup;
        [SerializeField] private GameObject pressAnyKeyPrompt;
        [SerializeField] private GameObject menuButtons;
        [SerializeField] private float uiFadeDuration = 1f;

        [Header("Runtime Only")]
        public bool pressAnyScreenActive;
        public bool switchToTransition;
        public bool switchToTerminal;

        /// <summary>
        /// Multiplies the speed of every layer. It starts at 1 and only the terminal switch changes
        /// it, tweening it down to 0.
        /// </summary>
        private float _speedFactor = 1f;
        /// <summary>
        /// Kept so that a repeated terminal switch, or destroying the object, can kill the tween
        /// that is running.
        /// </summary>
        private Tween _stopTween;

        protected override void Awake()
        {
            base.Awake();
            // Reads each layer's placement in the scene before any scrolling moves it.
            foreach (var scrollLayer in layers)
            {
                if (scrollLayer.layer) scrollLayer.startX = scrollLayer.layer.localPosition.x;
            }

            // Starts with only the regular scenery active and the other two off.
            ShowScenery(regularScenery);
        }

        protected override void OnDestroy()
        {
            // Stops the tween's setter from writing _speedFactor after this object is gone.
            _stopTween?.Kill();
            base.OnDestroy();
        }

        private void Update()
        {
            Scroll(Time.deltaTime);

            if (switchToTransition)
            {
                switchToTransition = false;
                ShowScenery(transitionScenery);
            }

            if (switchToTerminal)
            {
                switchToTerminal = false;
                ShowScenery(terminalScenery);
                _stopTween?.Kill();
                // Any earlier stop tween is killed first so that two tweens never fight over the
                // factor. With stopDuration 3 and OutQuad, the factor falls fast at first and
                // reaches exactly 0 after 3 seconds, which halts every layer.
                _stopTween = DOTween.To(() => _speedFactor, v => _speedFactor = v, 0f, stopDuration).SetEase(Ease.OutQuad);
            }

            // Keyboard.current is null when no keyboard is present. Only keyboard keys dismiss the
            // screen.
            if (pressAnyScreenActive && Keyboard.current != null && Keyboard.current.anyKey.wasPressedThisFrame)
            {
                pressAnyScreenActive = false;
                ShowMenuButtons();
            }
        }

        /// <summary>
        /// Shows the main menu UI: the "press any key" prompt while that screen is active, else the menu buttons.
        /// </summary>
        public void FadeInUI(bool instant)
        {
            if (pressAnyScreenActive)
            {
                if (pressAnyKeyPrompt) pressAnyKeyPrompt.SetActive(true);
                if (menuButtons) menuButtons.SetActive(false);
            }
            else
            {
                ShowMenuButtons();
            }

            if (!menuCanvasGroup)
            {
                return;
            }

            menuCanvasGroup.gameObject.SetActive(true);
            // Kills any fade still running, so it can't overwrite the alpha set below.
            menuCanvasGroup.DOKill();
            if (instant || uiFadeDuration <= 0f)
            {
                menuCanvasGroup.alpha = 1f;
            }
            else
            {
                menuCanvasGroup.alpha = 0f;
                // SetUpdate(true) runs the fade on unscaled time, so it still plays while
                // Time.timeScale is 0.
                menuCanvasGroup.DOFade(1f, uiFadeDuration).SetUpdate(true);
            }
        }

        private void ShowMenuButtons()
        {
            if (pressAnyKeyPrompt) pressAnyKeyPrompt.SetActive(false);
            if (menuButtons) menuButtons.SetActive(true);
        }

        private void Scroll(float deltaTime)
        {
            foreach (var scrollLayer in layers)
            {
                // Layers with no transform or with a loopWidth of 0 or less are skipped and never
                // move.
                if (!scrollLayer.layer || scrollLayer.loopWidth <= 0f) continue;

                // Example: speed 2, multiplier 1, factor 1, deltaTime 0.5 and offset 19.5 with
                // loopWidth 20 gives 20.5, which wraps to 0.5. The layer jumps back to startX -
                // 0.5, and the jump can't be seen because the picture repeats every loopWidth.
                scrollLayer.offset = Mathf.Repeat(scrollLayer.offset + scrollLayer.speed * scrollSpeedMultiplier * _speedFactor * deltaTime, scrollLayer.loopWidth);
                Vector3 position = scrollLayer.layer.localPosition;
                position.x = scrollLayer.startX - scrollLayer.offset;
                scrollLayer.layer.localPosition = position;
            }
        }

        private void ShowScenery(GameObject scenery)
        {
            // A null argument leaves the current scenery as it is. Otherwise exactly the matching
            // object is turned on and the others are turned off.
            if (!scenery) return;
            if (regularScenery) regularScenery.SetActive(scenery == regularScenery);
            if (transitionScenery) transitionScenery.SetActive(scenery == transitionScenery);
            if (terminalScenery) terminalScenery.SetActive(scenery == terminalScenery);
        }
    }
}
