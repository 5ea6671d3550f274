using System.Collections.Generic;
using FMODUnity;
using Quatabex.Core;
using Quatabex.Utility;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Quatabex.UI
{
    /// <summary>
    /// The "you received..." panel of a belonging. Opening it gives the belonging (it is added to the run's belongings
    /// and its logic prefab is spawned); while it shows, dialogue lines wait (<see cref="unlocking"/>). Confirm closes
    /// it, or shows the next belonging given meanwhile.
    /// </summary>
    public class BelongingUnlockUI : SingletonFindableMonobehavior<BelongingUnlockUI>
    {
        [Header("Settings")]
        [Tooltip("Seconds (real time) the panel stays before confirm can close it.")]
        [SerializeField] private float minimumDisplayTime = 0.5f;

        [Header("References")]
        [SerializeField] private GameObject panel;
        [SerializeField] private Image iconImage;
        [SerializeField] private TextMeshProUGUI nameText;
        [SerializeField] private TextMeshProUGUI descriptionText;
        [SerializeField] private Button confirmButton;

        [Header("Audio")]
        [SerializeField] private EventReference unlockSoundER;

        /// <summary>True while a received belonging is being shown.</summary>
        public bool unlocking;

        private readonly Queue<Belonging> _pending = new();
        private PlayerInputActions _inputActions;
        private float _shownAt;

        public Belonging Current { get; private set; }

        protected override void Awake()
        {
            base.Awake();
            _inputActions = new PlayerInputActions();
            _inputActions.UI.Confirm.performed += _ => Confirm();
            _inputActions.GamepadUI.Select.performed += _ => Confirm();
            if (confirmButton)
            {
                confirmButton.onClick.AddListener(Confirm);
            }
            if (panel)
            {
                panel.SetActive(false);
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            _inputActions.Dispose();
        }

        /// <summary>Gives the belonging and shows it (after the one showing, if any).</summary>
        public void Open(Belonging belonging)
        {
            if (!belonging)
            {
                Debug.LogError($"[{nameof(BelongingUnlockUI)}]: No belonging to open.", this);
                return;
            }

            _pending.Enqueue(belonging);
            if (!unlocking)
            {
                ShowNext();
            }
        }

        /// <summary>Closes the panel (or goes to the next belonging) once it has shown long enough.</summary>
        public void Confirm()
        {
            if (!unlocking || Time.unscaledTime - _shownAt < minimumDisplayTime)
                return;

            if (_pending.Count > 0)
            {
                ShowNext();
                return;
            }

            Close();
        }

        /// <summary>Closes the panel at once, with the belongings still waiting to show (leaving the game).</summary>
        public void Close()
        {
            _pending.Clear();
            Current = null;
            unlocking = false;
            _inputActions.UI.Disable();
            _inputActions.GamepadUI.Disable();
            if (panel)
            {
                panel.SetActive(false);
            }
        }

        private void ShowNext()
        {
            Current = _pending.Dequeue();
            unlocking = true;
            _shownAt = Time.unscaledTime;

            if (panel)
            {
                panel.SetActive(true);
            }
            if (iconImage)
            {
                iconImage.sprite = Current.Sprite;
            }
            if (nameText)
            {
                nameText.text = Current.BelongingName;
            }
            if (descriptionText)
            {
                descriptionText.text = Current.Description;
            }
            if (!unlockSoundER.IsNull)
            {
                RuntimeManager.PlayOneShot(unlockSoundER);
            }

            _inputActions.UI.Enable();
            _inputActions.GamepadUI.Enable();
            Give(Current);
        }

        private static void Give(Belonging belonging)
        {
            GlobalDataManager globalData = SingletonFindableMonobehavior<GlobalDataManager>.Instance;
            if (globalData && !globalData.belongings.Contains(belonging))
            {
                globalData.belongings.Add(belonging);
            }

            if (belonging.LogicPrefab)
            {
                Instantiate(belonging.LogicPrefab);
            }
        }
    }
}
