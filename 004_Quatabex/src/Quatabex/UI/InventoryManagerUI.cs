/*
 * Keeps the hotbar in step with the player's InventoryHolder. Each LateUpdate it rebinds when
 * PlayerController.Instance's holder differs from the one it follows, shows or hides the content
 * object, and redraws the slots only while the _dirty flag is set. The flag is raised on enable,
 * on every rebind, by HideUI and by the holder's SelectionChanged event, and Refresh clears it.
 * HideUI fades the CanvasGroup with a tween and switches its input off. The content object is also
 * held back by hasInventoryVar when one is assigned.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using Quatabex.Core;
using Quatabex.Utility;
using ScriptableObjectArchitecture;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Quatabex.UI
{
    /// <summary>
    /// The hotbar of the player's inventory: one view per slot (icon, quantity, selection frame, locked slots hidden)
    /// and the selected stack's name. Other screens hide it while they are open.
    /// </summary>
    public class InventoryManagerUI : SingletonFindableMonobehavior<InventoryManagerUI>
    {
        /// <summary>
        /// Any of the four references may be left empty, because Refresh checks each one before
        /// using it.
        /// </summary>
        [Serializable]
        public class SlotView
        {
            public GameObject root;
            public Image icon;
            public TextMeshProUGUI quantityText;
            public GameObject selectedFrame;
        }

        [Header("Settings")]
        [SerializeField] private float fadeDuration = 0.2f;

        [Header("References")]
        public CanvasGroup canvasGroup;
        [Tooltip("Shown only while the UI is visible.")]
        [SerializeField] private GameObject content;
        [SerializeField] private List<SlotView> slots = new();
        [SerializeField] private TextMeshProUGUI selectedItemNameText;

        [Header("Asset References")]
        [Tooltip("Optional: the hotbar stays hidden until the player has the belonging that shows it.")]
        [SerializeField] private BoolVariable hasInventoryVar;

        /// <summary>
        /// Changed only through Bind, so the SelectionChanged subscription always follows the
        /// holder stored here.
        /// </summary>
        private InventoryHolder _holder;
        /// <summary>
        /// Starts true so the first LateUpdate draws the slots.
        /// </summary>
        private bool _dirty = true;
        private bool _hidden;
        /// <summary>
        /// Kept so a later HideUI call or OnDestroy can kill a fade that is still running.
        /// </summary>
        private Tween _fade;

        protected override void Awake()
        {
            base.Awake();
            if (!canvasGroup)
            {
                canvasGroup = GetComponent<CanvasGroup>();
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            // Unsubscribes from the holder's event so it no longer calls MarkDirty on this
            // destroyed component.
            Bind(null);
            _fade?.Kill();
        }

        private void OnEnable()
        {
            // LateUpdate does not run while disabled, so anything that changed in the meantime is
            // redrawn on the next frame.
            _dirty = true;
        }

        private void LateUpdate()
        {
            // Unity's overloaded bool makes a missing or destroyed player give a null holder, and
            // Bind treats that as unbinding.
            InventoryHolder holder = PlayerController.Instance ? PlayerController.Instance.InventoryHolder : null;
            if (holder != _holder)
            {
                Bind(holder);
            }

            // With no hasInventoryVar assigned, only HideUI decides visibility.
            bool shouldShow = !_hidden && (!hasInventoryVar || hasInventoryVar.Value);
            if (content && content.activeSelf != shouldShow)
            {
                content.SetActive(shouldShow);
            }

            if (_dirty)
            {
                Refresh();
            }
        }

        /// <summary>Hides (true) or shows (false) the hotbar.</summary>
        public void HideUI(bool hide)
        {
            _hidden = hide;
            _dirty = true;

            if (canvasGroup)
            {
                _fade?.Kill();
                canvasGroup.interactable = !hide;
                canvasGroup.blocksRaycasts = !hide;
                // SetUpdate(true) runs the fade on unscaled time, so it still completes at a time
                // scale of zero.
                _fade = canvasGroup.DOFade(hide ? 0f : 1f, fadeDuration).SetUpdate(true);
            }

            if (content)
            {
                // The content object switches at once; only the canvas group's alpha is faded.
                content.SetActive(!hide && (!hasInventoryVar || hasInventoryVar.Value));
            }
        }

        /// <summary>Redraws every slot from the player's inventory.</summary>
        public void Refresh()
        {
            _dirty = false;
            InventoryBasic inventory = _holder ? _holder.Inventory : null;
            int selected = _holder ? _holder.SelectedSlot : -1;

            for (int i = 0; i < slots.Count; i++)
            {
                SlotView view = slots[i];
                if (view == null)
                    continue;

                // Views past AvailableSlots count as locked and are switched off. For example,
                // with 8 views and 5 available slots, views 5 to 7 are hidden. With no inventory,
                // every view is hidden.
                bool usable = inventory != null && i < inventory.AvailableSlots;
                if (view.root)
                {
                    view.root.SetActive(usable);
                }

                ItemStack stack = usable ? inventory.GetStackInSlot(i) : null;
                if (view.icon)
                {
                    view.icon.sprite = stack != null && stack.Item ? stack.Item.sprite : null;
                    view.icon.enabled = stack != null;
                }
                if (view.quantityText)
                {
                    // A single item shows no number. For example, a quantity of 1 gives an empty
                    // text, while 3 or an unlimited stack shows QuantityTextDisplay.
                    view.quantityText.text = stack != null && (stack.IsUnlimited || stack.Quantity > 1) ? stack.QuantityTextDisplay : "";
                }
                if (view.selectedFrame)
                {
                    // Without a holder, selected is -1 and never matches a slot index.
                    view.selectedFrame.SetActive(usable && i == selected);
                }
            }

            if (selectedItemNameText)
            {
                ItemStack selectedStack = _holder ? _holder.GetSelectedItemStack() : null;
                selectedItemNameText.text = selectedStack != null ? selectedStack.DisplayName : "";
            }
        }

        private void Bind(InventoryHolder holder)
        {
            if (_holder)
            {
                // Unhooks the old holder before replacing it, so no holder ever keeps two
                // subscriptions from this view.
                _holder.SelectionChanged -= MarkDirty;
            }
            _holder = holder;
            if (_holder)
            {
                _holder.SelectionChanged += MarkDirty;
            }
            _dirty = true;
        }

        private void MarkDirty() => _dirty = true;
    }
}
