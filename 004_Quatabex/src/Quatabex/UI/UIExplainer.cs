using System.Collections.Generic;
using ScriptableObjectArchitecture;
using UnityEngine;

namespace Quatabex.UI
{
    /// <summary>
    /// A step-by-step explanation laid over a screen the first times it is opened: each step is a panel
    /// pointing at a part of the screen; the UIExplainer Continue input goes to the next one. When the last
    /// step is done it hides itself and raises its finished event.
    /// </summary>
    public class UIExplainer : MonoBehaviour
    {
        [SerializeField] private List<GameObject> steps = new();
        [Tooltip("How many times the explanation is given.")]
        [SerializeField] private int maxExplanations = 1;
        [Tooltip("Seconds (real time) during which Continue is ignored after a step appears.")]
        [SerializeField] private float continueDelay = 0.25f;
        [SerializeField] private GameEvent explainerFinishedEvent;

        private PlayerInputActions _inputActions;
        private int _currentStep = -1;
        private int _timesExplained;
        private float _acceptContinueTime;

        public bool IsExplaining => _currentStep >= 0;

        private void Awake()
        {
            _inputActions = new PlayerInputActions();
            _inputActions.UIExplainer.Continue.performed += _ => Continue();
        }

        private void OnDisable()
        {
            _inputActions.Disable();
            _currentStep = -1;
        }

        private void OnDestroy()
        {
            _inputActions?.Dispose();
        }

        /// <summary>True once the explanation has been given as many times as it should.</summary>
        public bool IsOverCount()
        {
            return _timesExplained >= maxExplanations;
        }

        public void Explain()
        {
            if (IsOverCount() || steps.Count == 0)
            {
                gameObject.SetActive(false);
                return;
            }
            if (!gameObject.activeSelf) gameObject.SetActive(true);

            _inputActions.Enable();
            ShowStep(0);
        }

        public void Continue()
        {
            if (!IsExplaining || Time.unscaledTime < _acceptContinueTime) return;

            if (_currentStep + 1 < steps.Count) ShowStep(_currentStep + 1);
            else Finish();
        }

        private void ShowStep(int index)
        {
            _currentStep = index;
            _acceptContinueTime = Time.unscaledTime + continueDelay;
            for (int i = 0; i < steps.Count; i++)
            {
                if (steps[i]) steps[i].SetActive(i == index);
            }
        }

        private void Finish()
        {
            _timesExplained++;
            foreach (var step in steps)
            {
                if (step) step.SetActive(false);
            }
            _currentStep = -1;
            _inputActions.Disable();
            gameObject.SetActive(false);
            if (explainerFinishedEvent) explainerFinishedEvent.Raise();
        }
    }
}
