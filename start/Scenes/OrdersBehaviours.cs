using Quatabex.Core;
using Quatabex.UI;
using ScriptableObjectArchitecture;
using UnityEngine;

namespace Quatabex.Start
{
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
