/*
 * Draws one quest objective line. The description and its dash get the same status colour,
 * variables in the text are replaced with values, and completed or cancelled objectives are struck
 * through.
 */
using TMPro;
using UnityEngine;
using Quatabex.Core;
using Quatabex.Utility;
using Unity.VisualScripting;

namespace Quatabex.UI
{
    public class QuestObjectiveEntryUI : MonoBehaviour
    {
        [Header("Settings")]
        [SerializeField] private Color inProgressColor = Color.magenta;
        [SerializeField] private Color completedColor = Color.magenta;
        [SerializeField] private Color cancelledColor = Color.magenta;
        
        [Header("References")]
        [SerializeField] private TextMeshProUGUI descriptionTmp;
        [SerializeField] private TextMeshProUGUI dashTmp;

        public void BindObjective(ObjectiveStatus status, string objectiveDescription)
        {
            // An unknown status throws here, before any text is set.
            descriptionTmp.color = status switch
            {
                ObjectiveStatus.InProgress => inProgressColor,
                ObjectiveStatus.Completed => completedColor,
                ObjectiveStatus.Cancelled => cancelledColor,
                _ => throw new UnexpectedEnumValueException<ObjectiveStatus>(status)
            };
            
            dashTmp.color = status switch
            {
                ObjectiveStatus.InProgress => inProgressColor,
                ObjectiveStatus.Completed => completedColor,
                ObjectiveStatus.Cancelled => cancelledColor,
                _ => throw new UnexpectedEnumValueException<ObjectiveStatus>(status)
            };
            
            descriptionTmp.text = VariableUtils.ReplaceVariablesWithValues(objectiveDescription);
            
            // The TextMeshPro s tags wrap the text after variable replacement, so the substituted
            // values are struck through too.
            if (status == ObjectiveStatus.Completed || status == ObjectiveStatus.Cancelled)
                descriptionTmp.text = "<s>" + descriptionTmp.text + "</s>";
        }
    }
}
