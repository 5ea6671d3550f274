/*
 * A game event asset that passes a QuestSetting to listeners when raised.
 */
using UnityEngine;

namespace ScriptableObjectArchitecture
{
    [CreateAssetMenu(fileName = "QuestSettingGameEvent", menuName = "Quatabex/Game Events/Quest Setting")]
    public class QuestSettingGameEvent : GameEventBase<Quatabex.Core.QuestSetting> { }
}
