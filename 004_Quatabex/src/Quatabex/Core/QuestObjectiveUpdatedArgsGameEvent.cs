/*
 * A game event asset carrying QuestObjectiveUpdatedArgs to listeners whenever a quest objective's
 * status changes.
 */
using UnityEngine;

namespace ScriptableObjectArchitecture
{
    [CreateAssetMenu(fileName = "QuestObjectiveUpdatedArgsGameEvent", menuName = "Quatabex/Game Events/Quest Objective Updated")]
    public class QuestObjectiveUpdatedArgsGameEvent : GameEventBase<Quatabex.UI.QuestObjectiveUpdatedArgs> { }
}
