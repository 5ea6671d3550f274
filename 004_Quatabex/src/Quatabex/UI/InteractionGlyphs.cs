/*
 * Singleton prompt overlay that shows button hints for interacting, holding, navigating and going
 * back. Each Show method activates its own group, sets the canvas group alpha to 1 and refreshes
 * the gamepad icons inside that group. Hide deactivates every group and zeroes the alpha.
 * ActiveSource lets NavigationManager claim the overlay: while it holds that value, Hide does
 * nothing, so Show calls from other code still work but their Hide calls leave the prompts
 * visible.
 */
using FMOD.Studio;
using FMODUnity;
using UnityEngine.UI;
using Unity.VisualScripting;
using DG.Tweening;
using Quatabex.Core;
using Quatabex.Utility;
using TMPro;
using UnityEngine;

namespace Quatabex.UI
{
    public class InteractionGlyphs : SingletonFindableMonobehavior<InteractionGlyphs>
    {
        [SerializeField]
        private CanvasGroup canvasGroup;

        [SerializeField]
        private TextMeshProUGUI interactTMP;
        [SerializeField]
        private TextMeshProUGUI interact1TMP;
        
        [SerializeField]
        private GameObject navigateGO;
        [SerializeField]
        private GameObject interactGO;
        [SerializeField] private GameObject interact1GO;
        [SerializeField]
        private GameObject holdGO;
        [SerializeField]
        private GameObject backGO;
        
        public bool OverrideVisibility;
        
        public enum GlyphSource { None, InteractionSystem, NavigationManager }

        public GlyphSource ActiveSource;
        
        protected override void Awake()
        {
            base.Awake();
            
            // Starts hidden; with ActiveSource at its default of None, the hide goes through.
            Hide();
        }

        public void Show(string text, bool showQuantity = false, bool show1X = false)
        {

            // No prompt is shown during the intro cutscene or when the global glyph setting hides
            // them.
            if (CutsceneManager.Instance.intro || GlobalDataManager.Instance.hideGylphs)
            {
                return;
            }
            
            interactGO.SetActive(true);
            // An empty text falls back to the shared interact string. With showQuantity, the main
            // prompt is labelled x5, and the x1 prompt appears only when show1X is also set.
            if (text != string.Empty)
            {
                if (!showQuantity)
                {
                    interact1GO.SetActive(false);
                    interactTMP.text = text + " -";
                }
                else
                {
                    if (show1X)
                    {
                        interact1GO.SetActive(true);
                        interact1TMP.text = text + " (x1) -";
                    }
                    else
                    {
                        interact1GO.SetActive(false);
                    }
                    interactTMP.text = text + " (x5) -";
                }
            }
            else
            {
                interact1GO.SetActive(false);
                interactTMP.text = $"{ StringReferenceHelper.Instance.InteractRef} -";
            }
            canvasGroup.alpha = 1f;
            
            RefreshGlyphs(interactGO);
            // interact1GO is refreshed even when it was just deactivated, since the child lookup
            // includes inactive objects.
            RefreshGlyphs(interact1GO);
        }

        public void ShowHold()
        {
            holdGO.SetActive(true);
            
            canvasGroup.alpha = 1f;
            
            RefreshGlyphs(holdGO);
        }

        public void Hide()
        {
            if (ActiveSource == GlyphSource.NavigationManager)
            {
                Debug.Log("[Glyphs] Hide() ignored – NavigationManager owns glyphs now.");
                return;
            }
            
            // The Show methods only activate their own group, so several groups can be active
            // together until this call.
            interactGO.SetActive(false);
            interact1GO.SetActive(false);
            holdGO.SetActive(false);
            navigateGO.SetActive(false);
            backGO.SetActive(false);

            canvasGroup.alpha = 0f;
           
        }
        
        public void ShowNavigate()
        {
            if (GlobalDataManager.Instance.hideGylphs)
            {
                return;
            }
            navigateGO.SetActive(true);
            
            canvasGroup.alpha = 1f;
            
            RefreshGlyphs(navigateGO);
        }

        public void ShowBack()
        {
            if (GlobalDataManager.Instance.hideGylphs)
            {
                return;
            }
            backGO.SetActive(true);

            canvasGroup.alpha = 1f;
            
            RefreshGlyphs(backGO);
        }

        void RefreshGlyphs(GameObject go)
        {
            // Inactive children are included so icons are already current when a group is
            // activated later.
            var glyphs = go.GetComponentsInChildren<Quatabex.Core.GamepadGlyph>(true);

            foreach (var glyph in glyphs)
            {
                // Call this method at the moment of showing glyph UI.
                // 글리프 UI가 보일 시점에 이 메서드를 호출해 줘.
                glyph.OnGamepadChanged(GamepadManager.Instance.CurType);
            }
        }
    }
}
