using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// A personal possession the player receives through dialogue (wallet, pockets, PDA...). Receiving it spawns its
    /// logic prefab (a BLogic* behaviour), which applies its effect once and destroys itself.
    /// </summary>
    [CreateAssetMenu(menuName = "Quatabex/Items/Belonging")]
    public class Belonging : ScriptableObject
    {
        [SerializeField] private string stringId;
        [SerializeField] private string belongingName;
        [TextArea]
        [SerializeField] private string description;
        [SerializeField] private Sprite sprite;
        [SerializeField] private GameObject logicPrefab;

        public string StringId => string.IsNullOrEmpty(stringId) ? name : stringId;
        public string BelongingName => string.IsNullOrEmpty(belongingName) ? StringId : belongingName;
        public string Description => description;
        public Sprite Sprite => sprite;
        public GameObject LogicPrefab => logicPrefab;
    }
}
