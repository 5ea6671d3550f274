/*
 * A list entry for one NPC. Setup, called after npcSettings is assigned, fills the name and takes
 * the portrait from the Customer on the first child of the NPC prefab.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Quatabex.Core
{
    public class NPCJournalEntry : MonoBehaviour
    {
        public NPCSettings npcSettings;
        public TextMeshProUGUI nameTMP;
        public Image portrait;
        public Image background;
        public ClickButton button;

        public void Setup()
        {
            nameTMP.text = npcSettings.NpcNameLocalized;
            portrait.sprite = npcSettings.npcPrefab.transform.GetChild(0).GetComponent<Customer>().sprite;
        }
        
    }
}
