/*
 * Holds the offer awaiting confirmation and its webshop between Open and Confirm, and fills the
 * panel's texts from them. Confirm buys only while the page is open, and Close drops the offer so
 * a later Confirm buys nothing.
 */
using TMPro;
using UnityEngine;

namespace Quatabex.UI
{
    /// <summary>
    /// Asks the player to confirm a webshop purchase, showing the offer, its cost and the points left after it.
    /// </summary>
    public class WebshopConfirmationPage : MonoBehaviour
    {
        [Header("References")]
        [SerializeField] private GameObject panel;
        [SerializeField] private TMP_Text offerTMP;
        [SerializeField] private TMP_Text costTMP;
        [SerializeField] private TMP_Text pointsAfterTMP;

        private DiscountyWebshopUI _webshop;
        private DiscountyWebshopUI.WebshopOffer _offer;

        public bool isOpen { get; private set; }

        public void Open(DiscountyWebshopUI webshop, DiscountyWebshopUI.WebshopOffer offer)
        {
            _webshop = webshop;
            _offer = offer;
            isOpen = true;
            if (panel)
            {
                panel.SetActive(true);
            }
            if (offerTMP)
            {
                // Shows the item's name and quantity, such as "Apple x3"; a missing offer or item
                // leaves the text empty.
                offerTMP.text = offer?.item != null ? $"{offer.item.ItemName} x{offer.quantity}" : "";
            }
            if (costTMP)
            {
                costTMP.text = offer != null ? offer.pointCost.ToString() : "";
            }
            if (pointsAfterTMP && webshop && offer != null)
            {
                // Points left after buying: 120 points and a cost of 50 show 70, and a cost above
                // the points shows a negative number.
                pointsAfterTMP.text = (webshop.Points - offer.pointCost).ToString();
            }
        }

        /// <summary>
        /// Buys the offer and closes the page.
        /// </summary>
        public void Confirm()
        {
            if (isOpen && _webshop && _offer != null)
            {
                _webshop.Purchase(_offer);
            }
            // Runs even when nothing was bought, so Confirm always closes the page.
            Close();
        }

        public void Close()
        {
            isOpen = false;
            _offer = null;
            if (panel)
            {
                panel.SetActive(false);
            }
        }
    }
}
