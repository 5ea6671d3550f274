/*
 * Runs a points shop. Open shows the panel and refreshes it. SelectOffer checks the index and the
 * balance, then hands the offer to the confirmation page, or buys it at once when no page is set.
 * Purchase takes the cost from the shared discountyPoints variable, then either marks a poster
 * unlocked by its string id or delivers the item through DeliveryManager, adding it straight to
 * the player's inventory when no delivery manager exists. Offer texts are paired with offers by
 * index and recoloured by affordability after each open and purchase.
 */
using System;
using System.Collections.Generic;
using FMODUnity;
using ScriptableObjectArchitecture;
using Quatabex.Core;
using Quatabex.Utility;
using TMPro;
using UnityEngine;

namespace Quatabex.UI
{
    /// <summary>
    /// The benefits webshop of the challenge program: offers bought with the discounty points earned from
    /// challenges. Choosing an offer asks for confirmation (see <see cref="WebshopConfirmationPage"/>); bought
    /// items are delivered to the player, bought posters are unlocked for printing.
    /// </summary>
    public class DiscountyWebshopUI : MonoBehaviour
    {
        /// <summary>
        /// Sender name passed with every delivery this shop sends.
        /// </summary>
        public const string SenderName = "Discounty";

        [Serializable]
        public class WebshopOffer
        {
            public Item item;
            /// <summary>
            /// Quantity is the stack size delivered, and pointCost is taken from the balance in one
            /// step. Example: with 25 points, a cost-10 offer leaves 15.
            /// </summary>
            public int quantity = 1;
            public int pointCost = 10;
        }

        [Header("Offers")]
        [SerializeField] private List<WebshopOffer> offers = new List<WebshopOffer>();

        [Header("References")]
        [SerializeField] private GameObject panel;
        [SerializeField] private List<TMP_Text> offerTexts = new List<TMP_Text>();
        [SerializeField] private TMP_Text pointsTMP;
        [SerializeField] private WebshopConfirmationPage confirmationPage;
        [SerializeField] private IntVariable discountyPoints;
        [SerializeField] private Color affordableColor = Color.white;
        [SerializeField] private Color unaffordableColor = Color.gray;

        [Header("Audio")]
        [SerializeField] private EventReference purchaseSoundER;
        [SerializeField] private EventReference failSoundER;

        public bool isOpen { get; private set; }
        /// <summary>
        /// Reads as 0 when no points variable is assigned, so every offer with a positive cost
        /// counts as unaffordable.
        /// </summary>
        public int Points => discountyPoints != null ? discountyPoints.Value : 0;

        public void Open()
        {
            isOpen = true;
            if (panel)
            {
                panel.SetActive(true);
            }
            UpdateUI();
        }

        public void Close()
        {
            // An open confirmation is closed together with the shop.
            if (confirmationPage && confirmationPage.isOpen)
            {
                confirmationPage.Close();
            }
            isOpen = false;
            if (panel)
            {
                panel.SetActive(false);
            }
        }

        /// <summary>
        /// Asks the player to confirm buying the offer at the index.
        /// </summary>
        public void SelectOffer(int index)
        {
            // Out-of-range indices, empty item slots and a closed shop are ignored without the
            // fail sound; only a lack of points plays it.
            if (!isOpen || index < 0 || index >= offers.Count || offers[index].item == null)
            {
                return;
            }
            if (!CanAfford(offers[index]))
            {
                RuntimeManager.PlayOneShot(failSoundER);
                return;
            }
            if (confirmationPage)
            {
                confirmationPage.Open(this, offers[index]);
            }
            else
            {
                Purchase(offers[index]);
            }
        }

        /// <summary>
        /// A cost equal to the balance is affordable: 10 points buy a cost-10 offer and leave 0. A
        /// null offer is never affordable.
        /// </summary>
        public bool CanAfford(WebshopOffer offer) => offer != null && Points >= offer.pointCost;

        /// <summary>
        /// Pays the offer with discounty points and sends its items to the player.
        /// </summary>
        public bool Purchase(WebshopOffer offer)
        {
            // The checks are repeated because Purchase is public and may be called without going
            // through SelectOffer.
            if (offer == null || offer.item == null || !CanAfford(offer))
            {
                RuntimeManager.PlayOneShot(failSoundER);
                return false;
            }
            discountyPoints.Value -= offer.pointCost;

            // Posters are told apart by type; their unlock is keyed by the poster's StringId.
            if (offer.item is WallableItem poster)
            {
                // A poster is not sent: it is unlocked at the printer.
                GlobalDataManager.Instance.PostersUnlocked[poster.StringId] = true;
                RuntimeManager.PlayOneShot(purchaseSoundER);
                UpdateUI();
                return true;
            }

            var delivery = SingletonFindableMonobehavior<DeliveryManager>.Instance;
            if (delivery)
            {
                delivery.SendDelivery(SenderName, DeliveryManager.PlayerReceiverName, offer.item, offer.quantity);
            }
            else if (PlayerController.Instance)
            {
                PlayerController.Instance.InventoryHolder.Inventory.Add(new ItemStack(offer.item, offer.quantity));
            }
            RuntimeManager.PlayOneShot(purchaseSoundER);
            UpdateUI();
            return true;
        }

        private void UpdateUI()
        {
            if (pointsTMP)
            {
                pointsTMP.text = Points.ToString();
            }
            for (int i = 0; i < offerTexts.Count; i++)
            {
                var text = offerTexts[i];
                if (!text)
                {
                    continue;
                }
                // Text slots beyond the offer list get a null offer, so they show empty text in
                // the unaffordable colour. Example: 4 texts with 3 offers leave the fourth blank.
                var offer = i < offers.Count ? offers[i] : null;
                // Example: 2 of an item named Lamp costing 15 reads "Lamp x2 - 15".
                text.text = offer?.item != null ? $"{offer.item.ItemName} x{offer.quantity} - {offer.pointCost}" : "";
                text.color = CanAfford(offer) ? affordableColor : unaffordableColor;
            }
        }
    }
}
