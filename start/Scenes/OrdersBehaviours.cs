using System.Collections.Generic;
using Quatabex.Core;
using Quatabex.UI;
using Quatabex.Utility;
using ScriptableObjectArchitecture;
using TMPro;
using UnityEngine;

namespace Quatabex.Start
{
    /// <summary>
    /// The shop's computer: using it opens the desktop (PCUI). The game's scripts have the PC's screens but not the
    /// interactable on the desk, so the start's office carries this one.
    /// </summary>
    public class ShopPCInteraction : CommonInteractable
    {
        [SerializeField] private PCUI pc;

        public override InteractionResult OnInteracted(ItemStack selectedItemStack, Vector2 worldPosition)
        {
            if (pc.IsOpen) return InteractionResult.Fail;
            pc.Open();
            return InteractionResult.Success;
        }
    }

    /// <summary>
    /// The plus and minus buttons of a cart line call its own CartItemUI, as the prefab's persistent click listeners
    /// would in Unity (a copy made by Instantiate keeps listeners added in code on the prefab's component).
    /// </summary>
    public class CartItemButtons : MonoBehaviour
    {
        [SerializeField] private CartItemUI item;

        private void Awake()
        {
            item.plusButton.OnClick.AddListener(item.AddCrate);
            item.minusButton.OnClick.AddListener(item.RemoveCrate);
        }
    }

    /// <summary>
    /// The shop keeps its crates by ware in a dictionary filled with the ids of the game's wares ("item_..."); the
    /// start's wares are named otherwise, so this adds their entries, and the crates already stocked, once the level
    /// has started. Employees find the crates to refill from there.
    /// </summary>
    public class ShopCrateRegistry : MonoBehaviour
    {
        private void Start()
        {
            var shop = Shop.Instance;
            if (!shop) return;
            foreach (var item in ItemDatabase.Instance.Items)
                if (item is CommercialItem && !shop.crateDictionary.ContainsKey(item.StringId))
                    shop.crateDictionary.Add(item.StringId, new List<Shelf>());
            foreach (var shelf in FindObjectsOfType<Shelf>())
                if (shelf.isCrate && !shelf.IsEmpty())
                    shop.AddCrateToDictionary(shelf, shelf.EntityItem.ItemStack.Item.StringId);
        }
    }

    /// <summary>
    /// The challenge banner: the game posts a reached challenge (Challenges.PostChallenge) but none of its scripts shows
    /// it, so the start's HUD shows the last one with its reward for a few seconds.
    /// </summary>
    public class ChallengeBoxView : MonoBehaviour
    {
        [SerializeField] private GameObject box;
        [SerializeField] private TMP_Text textTMP;
        [SerializeField] private TMP_Text rewardTMP;
        [SerializeField] private float duration = 5f;

        private float _hideAt;

        private void Awake() => box.SetActive(false);

        private void OnEnable() => Challenges.ChallengePosted += Show;

        private void OnDisable() => Challenges.ChallengePosted -= Show;

        private void Show(int id, string text, int reward)
        {
            textTMP.text = text;
            rewardTMP.text = "+" + reward;
            _hideAt = Time.unscaledTime + duration;
            box.SetActive(true);
        }

        private void Update()
        {
            if (box.activeSelf && Time.unscaledTime >= _hideAt) box.SetActive(false);
        }
    }

    /// <summary>
    /// Opens the day's shop report in the PDA once the shop has closed for the day (OpenGameMenuScript.OpenMarketing,
    /// which waits for the register): the game has the report but leaves the moment it comes up to the scene.
    /// </summary>
    public class MarketingReportOpener : MonoBehaviour
    {
        [SerializeField] private ShopStatusVariable shopStatus;

        private ShopStatus _last;

        private void OnEnable()
        {
            _last = shopStatus.Value;
            shopStatus.AddListener(OnStatusChanged);
        }

        private void OnDisable() => shopStatus.RemoveListener(OnStatusChanged);

        private void OnStatusChanged()
        {
            var was = _last;
            _last = shopStatus.Value;
            var menu = OpenGameMenuScript.Instance;
            if (was == ShopStatus.IsClosing && _last == ShopStatus.Closed && menu && menu.shopReport)
                menu.StartCoroutine(menu.OpenMarketing());
        }
    }
}
