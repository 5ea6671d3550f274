/*
 * Shows one quest as a row in a list. The quest name is coloured by status and dimmed when not
 * selected, and "new" and "tracked" markers are toggled on or off. Bind must run before
 * SetSelected, since both redraw through UpdateGfx, which reads the bound quest and QuestUI.
 * Selection is reported to QuestUI through SelectEntry with this entry's index.
 */
using System;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.Localization;
using TMPro;
using Quatabex.Utility;
using Quatabex.Core;
using Unity.VisualScripting;

namespace Quatabex.UI
{
    public class QuestListEntryUI : MonoBehaviour
    {
        [Header("Settings")]
        [SerializeField] private Color inProgressColor = Color.magenta;
        [SerializeField] private Color completedColor = Color.magenta;
        [SerializeField] private Color cancelledColor = Color.magenta;
        [SerializeField, Range(0f, 1.0f)] private float unselectedAlpha = .75f;

        [Header("References")]
        [SerializeField] private TextMeshProUGUI descriptionTmp;
        [SerializeField] private RectTransform newIndicator;
        [SerializeField] private RectTransform trackedIndicator;
        [SerializeField] private QuestSystem questSystem;

        public ClickButton button;
        
        private QuestUI _questUI;
        private QuestSetting _quest;
        
        private bool _isSelected;

        /// <summary>
        /// Passed to QuestUI.SelectEntry. It is assigned from outside this class.
        /// </summary>
        public int index;

        public void Bind(QuestUI questUI, QuestSetting quest)
        {
            _questUI = questUI;
            _quest = quest;
            
            UpdateGfx();
        }
        
        public void GamepadOnHover()
        {
            // Gamepad only needs to trigger this
            if(GamepadManager.Instance.CurType == InputDeviceHands.TwoPlayer) return;

            // Reached for every hands type except TwoPlayer.
            ButtonSelect();
        }

        public void ButtonSelect()
        {
            _questUI.SelectEntry(index);
        }

        public void SetSelected(bool isSelected)
        {
            _isSelected = isSelected;
            UpdateGfx();
        }

        public void SetTracked(bool isTracking)
        {
            if (trackedIndicator != null) trackedIndicator.gameObject.SetActive(isTracking);
        }

        private void UpdateGfx()
        {
            var status = questSystem.GetQuestStatus(_quest.id);
            // A status other than the three handled values throws instead of falling back to a
            // colour.
            var color = status switch
            {
                QuestStatus.InProgress => inProgressColor,
                QuestStatus.Completed => completedColor,
                QuestStatus.Cancelled => cancelledColor,
                _ => throw new UnexpectedEnumValueException<QuestStatus>(status)
            };

            // Only alpha changes. With the default, a fully opaque colour becomes the same RGB at
            // alpha 0.75.
            if (!_isSelected)
                color = new Color(color.r, color.g, color.b, unselectedAlpha);
            
            descriptionTmp.color = color;
            descriptionTmp.text = _quest.questNameRef.GetLocalizedString();
            
            newIndicator.gameObject.SetActive(_questUI.HasQuestNewUpdate(_quest));

            // A completed quest hides the tracked marker's parent object, which SetTracked does
            // not touch.
            if (status == QuestStatus.Completed && trackedIndicator != null && trackedIndicator.transform.parent.gameObject != null)
                trackedIndicator.transform.parent.gameObject.SetActive(false);
        }
    }
}
