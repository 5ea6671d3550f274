using Quatabex.UI;
using UnityEngine;
using UnityEngine.Localization;

namespace Quatabex.Core
{
    /// <summary>
    /// Identity and traits of a named character: name, prefab, bio for the customer database, speed and voice.
    /// </summary>
    [CreateAssetMenu(fileName = "NPCSettings.asset", menuName = "Quatabex/NPC Settings")]
    public class NPCSettings : ScriptableObject
    {
        [Header("Identity")]
        [Tooltip("Unique name; dialogue scripts and schedules refer to the NPC by it.")]
        public string npcName;
        [SerializeField] private LocalizedString npcNameRef = new LocalizedString();
        [Tooltip("Root of the NPC's prefab; its first child holds the NPC and Customer components.")]
        public GameObject npcPrefab;

        [Header("Bio")]
        public string birthyear;
        public LocalizedString occupationRef = new LocalizedString();

        [Header("Movement")]
        public float baseSpeed = 2.5f;

        [Header("Dialogue")]
        public float textSpeedMultiplier = 1f;
        [Tooltip("Voice of the typing sound of the NPC's lines.")]
        public YarnToQuatabexDialogueUI.NPCVoice voice;

        /// <summary>The translated name; the plain name while no translation is set.</summary>
        public string NpcNameLocalized => npcNameRef == null || npcNameRef.IsEmpty ? npcName : npcNameRef.GetLocalizedString();
    }
}
