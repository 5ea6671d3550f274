/*
 * Marks a map icon with the NPC settings that MapUI checks to decide whether the icon is shown.
 */
using Quatabex.Core;
using UnityEngine;

namespace Quatabex.UI
{
    public class CustomerMapEntry : MonoBehaviour
    {
        [Header("References")]
        public NPCSettings npcSettings;
    }
}
