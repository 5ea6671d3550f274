/*
 * Drives the poster printer panel. Opening shows the panel, freezes player movement and enables
 * this component's own input actions, whose exit and back actions close it again. A selection
 * index wraps over the print options, and each refresh rewrites every option's label and color,
 * showing locked posters as "???". Printing checks, in order, that the poster is unlocked, the
 * money suffices and the player's inventory can take one. Only then does it take the price and add
 * the poster at the shared selected slot.
 */
using System;
using System.Collections.Generic;
using FMODUnity;
using ScriptableObjectArchitecture;
using Quatabex.Utility;
using TMPro;
using UnityEngine;
using UnityEngine.Localization;

namespace Quatabex.Core
{
    /// <summary>
    /// The poster printer's screen: lists the posters, and prints an unlocked one into the player's inventory
    /// for its price.
    /// </summary>
    public class PrinterUI : MonoBehaviour
    {
        /// <summary>
        /// One printable entry: the poster item and its price, 10 unless set in the inspector.
        /// </summary>
        [Serializable]
        public class PrintOption
        {
            public Item posterItem;
            public int price = 10;
        }

        [Header("Settings")]
        [SerializeField] private List<PrintOption> printOptions = new List<PrintOption>();

        [Header("References")]
        [SerializeField] private GameObject panel;
        /// <summary>
        /// Label i shows print option i; labels beyond the options are left blank.
        /// </summary>
        [SerializeField] private List<TMP_Text> optionTexts = new List<TMP_Text>();
        [SerializeField] private Color normalColor = Color.white;
        [SerializeField] private Color selectedColor = Color.yellow;
        [SerializeField] private Color lockedColor = Color.gray;
        [SerializeField] private IntVariable playerMoney;

        [Header("Messages")]
        [SerializeField] private LocalizedString notEnoughMoneyRef;
        [SerializeField] private LocalizedString inventoryFullRef;

        [Header("Audio")]
        [SerializeField] private EventReference printSoundER;
        [SerializeField] private EventReference failSoundER;

        private PlayerInputActions _inputActions;
        private int _selectedIndex;

        public bool IsOpen { get; private set; }

        private void Awake()
        {
            _inputActions = new PlayerInputActions();
            _inputActions.UI.Exit.performed += _ =>
            {
                if (GamepadManager.InputEnabled) ClosePrinter();
            };
            _inputActions.GamepadUI.Back.performed += _ =>
            {
                if (GamepadManager.InputEnabled) ClosePrinter();
            };
            if (panel)
            {
                panel.SetActive(false);
            }
        }

        private void OnDestroy()
        {
            _inputActions?.Dispose();
        }

        public void OpenPrinter()
        {
            if (IsOpen)
            {
                return;
            }
            IsOpen = true;
            // Keeps the remembered selection inside the options: 4 with 3 options becomes 2, and
            // any value becomes 0 when there are no options.
            _selectedIndex = Mathf.Clamp(_selectedIndex, 0, Mathf.Max(0, printOptions.Count - 1));
            if (panel)
            {
                panel.SetActive(true);
            }
            if (PlayerController.Instance)
            {
                // Movement stays off until ClosePrinter turns it back on; both methods return
                // early when already in the requested state, so the flag is not toggled twice.
                PlayerController.Instance.canMove = false;
            }
            _inputActions.Enable();
            UpdateEntries();
        }

        public void ClosePrinter()
        {
            if (!IsOpen)
            {
                return;
            }
            IsOpen = false;
            _inputActions.Disable();
            if (panel)
            {
                panel.SetActive(false);
            }
            if (PlayerController.Instance)
            {
                PlayerController.Instance.canMove = true;
            }
        }

        public void Select(int index)
        {
            if (printOptions.Count == 0)
            {
                return;
            }
            // Wraps both ways: with 3 options, -1 becomes 2 and 3 becomes 0; an empty list leaves
            // the selection unchanged.
            _selectedIndex = (index % printOptions.Count + printOptions.Count) % printOptions.Count;
            UpdateEntries();
        }

        public void SelectNext() => Select(_selectedIndex + 1);

        public static bool IsPosterUnlocked(Item posterItem)
        {
            var unlocked = GlobalDataManager.Instance ? GlobalDataManager.Instance.PostersUnlocked : null;
            // True only when a GlobalDataManager exists and its unlocked table holds the item's
            // string id with a true value; a missing entry counts as locked.
            return posterItem != null && unlocked != null && unlocked.TryGetValue(posterItem.StringId, out bool isUnlocked) && isUnlocked;
        }

        /// <summary>
        /// Prints the selected poster: it must be unlocked, affordable and fit in the player's inventory.
        /// </summary>
        public bool PrintSelected()
        {
            if (!IsOpen || _selectedIndex < 0 || _selectedIndex >= printOptions.Count)
            {
                return false;
            }
            var option = printOptions[_selectedIndex];
            if (!IsPosterUnlocked(option.posterItem))
            {
                RuntimeManager.PlayOneShot(failSoundER);
                return false;
            }
            // With no money variable assigned, both the price check and the payment are skipped,
            // so printing costs nothing.
            if (playerMoney != null && playerMoney.Value < option.price)
            {
                Messages.PostMessage(notEnoughMoneyRef.GetLocalizedString(), "", 4);
                RuntimeManager.PlayOneShot(failSoundER);
                return false;
            }

            var inventory = PlayerController.Instance ? PlayerController.Instance.InventoryHolder.Inventory : null;
            var poster = new ItemStack(option.posterItem, 1);
            if (inventory == null || !inventory.CanAdd(poster))
            {
                Messages.PostMessage(inventoryFullRef.GetLocalizedString(), "", 4);
                RuntimeManager.PlayOneShot(failSoundER);
                return false;
            }

            if (playerMoney != null)
            {
                // Money is taken only after every check has passed, so a refused print never
                // charges.
                playerMoney.Value -= option.price;
            }
            // The player's currently selected slot, shared through the static field, is passed as
            // the target slot.
            inventory.Add(poster, PlayerInventoryHolder.selectedSlot);
            RuntimeManager.PlayOneShot(printSoundER);
            UpdateEntries();
            return true;
        }

        private void UpdateEntries()
        {
            for (int i = 0; i < optionTexts.Count; i++)
            {
                var text = optionTexts[i];
                if (!text)
                {
                    continue;
                }
                if (i >= printOptions.Count || printOptions[i].posterItem == null)
                {
                    text.text = "";
                    continue;
                }
                var option = printOptions[i];
                bool unlocked = IsPosterUnlocked(option.posterItem);
                text.text = unlocked ? $"{option.posterItem.ItemName} {option.price}" : "???";
                // Locked entries use the locked color even when selected; blanked labels keep
                // whatever color they had.
                text.color = !unlocked ? lockedColor : i == _selectedIndex ? selectedColor : normalColor;
            }
        }
    }
}
