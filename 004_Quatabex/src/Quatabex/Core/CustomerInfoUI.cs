/*
 * A detail panel for one NPC: Activate shows it and fills the name, birth year, occupation and
 * personality from settings, and Deactivate hides it.
 */
using TMPro;
using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.Core
{
    public class CustomerInfoUI : MonoBehaviour
    {
        public NPCSettings settings;
        public TextMeshProUGUI nameTMP;
        public TextMeshProUGUI birthyearTMP;
        public TextMeshProUGUI occupationTMP;
        public TextMeshProUGUI personalityTMP;
        public ScrollingElement scrollingElement;
        
        public void Activate()
        {
            gameObject.SetActive(true);
            SetDetails();
        }

        public void Deactivate()
        {
            gameObject.SetActive(false);
        }
        
        /// <summary>
        /// Runs on every Activate, so the current localized strings are read each time. Personality
        /// comes from the Customer component on the first child of settings.npcPrefab, so the
        /// prefab must have that child.
        /// </summary>
        void SetDetails()
        {
            Customer customer = settings.npcPrefab.transform.GetChild(0).GetComponent<Customer>();
            nameTMP.text = settings.NpcNameLocalized;
            birthyearTMP.text = settings.birthyear;
            occupationTMP.text = settings.occupationRef.GetLocalizedString();
            personalityTMP.text = StringReferenceHelper.Instance.PersonalityTypeToLocalizedString(customer.personality);
        }
        
    }
}
