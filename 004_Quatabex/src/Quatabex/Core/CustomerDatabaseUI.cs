/*
 * Builds the customer journal: one list entry per special NPC from GlobalDataManager, each wired
 * as a ClickButton that picks which detail panel is shown. customerInfoUIs holds one prebuilt
 * panel per NPC in the same order, and _curSlected indexes both lists; only the selected panel is
 * active. After each switch, ConnectEverything rewires the navigation links. Gamepad movement then
 * goes up and down the list, and across to the current panel's scrolling element and back.
 */
using System.Collections.Generic;
using FMODUnity;
using Quatabex.Utility;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Quatabex.Core
{
    public class CustomerDatabaseUI : MonoBehaviour
    {
        public Transform npcListParent;
        public GameObject npcPrefab;
        public List<NPCJournalEntry> journalEntries;

        public NavigationSpace navigationSpace;
        public StudioEventEmitter studioEventEmitter;

        [SerializeField]
        private List<CustomerInfoUI> customerInfoUIs;

        public TextMeshProUGUI bioTMP;

        public Sprite starFull;
        public Sprite starEmpty;
        public List<Image> friendStars;
        public List<Image> tradeStars;
        
        private int _curSlected;

        [SerializeField]
        private ScrollRect scrollRect;
        [SerializeField]
        private RectTransform contentPanel;
        /// <summary>
        /// Scrolls the list so the focused navigation element lines up with the scroll view. The
        /// content moves by the offset between its own position and a point 20 world units above
        /// the focused element, both taken in the scroll rect's local space. ForceUpdateCanvases
        /// first makes the layout positions current.
        /// </summary>
        public void SnapTo()
        {
            Canvas.ForceUpdateCanvases();
            contentPanel.anchoredPosition =
                (Vector2) scrollRect.transform.InverseTransformPoint(contentPanel.position)
                - (Vector2) scrollRect.transform.InverseTransformPoint(NavigationManager.Instance.GetCurrentElement().transform.position + Vector3.up * 20);
        }

        void Awake()
        {
            Setup();
        }

        /// <summary>
        /// Entries are appended to journalEntries without clearing it, so entry i matches NPC i
        /// only when the list starts empty. customerInfoUIs must hold a panel for each NPC, in the
        /// same order. At least one special NPC is needed for SwitchEntry(0) and firstElement.
        /// </summary>
        public void Setup()
        {
            List<NPCSettings> npcSettingsList = GlobalDataManager.Instance.specialNpcs;
            
            for (int i = 0; i < npcSettingsList.Count; i++)
            {
                GameObject entryGO = Instantiate(npcPrefab, npcListParent);
                NPCJournalEntry journalEntry = entryGO.GetComponent<NPCJournalEntry>();
                journalEntry.npcSettings = npcSettingsList[i];
                journalEntry.Setup();
                journalEntries.Add(journalEntry);
                journalEntry.button.studioEventEmitter = studioEventEmitter;
                // This copy gives each listener its own index. Capturing i directly would make
                // every listener see the loop's final value.
                int index = i;
                entryGO.GetComponent<ClickButton>().OnClick.AddListener(() => { SwitchEntry(index); });
            }
            
            SwitchEntry(0);
            navigationSpace.firstElement = journalEntries[0].button;

            ConnectEverything();
        }

        public void ConnectEverything()
        {
            for (int i = 0; i < journalEntries.Count; i++)
            {
                // Every entry's west link points to the selected panel, so all of these links are
                // rewritten on each switch.
                journalEntries[i].button.west = customerInfoUIs[_curSlected].scrollingElement;
                if (i - 1 >= 0)
                {
                    // The first entry has no north link and the last has no south link, so
                    // navigation stops at the list ends.
                    journalEntries[i].button.north = journalEntries[i - 1].button;
                }

                if (i + 1 < journalEntries.Count)
                {
                    journalEntries[i].button.south = journalEntries[i + 1].button;
                }

            }

            // Moving east from the panel returns to the entry of the NPC it shows.
            customerInfoUIs[_curSlected].scrollingElement.east = journalEntries[_curSlected].button;
        }

        /// <summary>
        /// On the first call _curSlected is still 0, so panel 0 is deactivated and then activated
        /// again.
        /// </summary>
        void SwitchEntry(int index)
        {
            customerInfoUIs[_curSlected].Deactivate();
            _curSlected = index;
            customerInfoUIs[index].Activate();
            
            ConnectEverything();
        }
    }
}
