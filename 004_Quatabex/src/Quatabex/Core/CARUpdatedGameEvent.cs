using UnityEngine;

namespace ScriptableObjectArchitecture
{
    /// <summary>
    /// Raised with the customer approval rating (a percentage) whenever the shop report recomputes it.
    /// </summary>
    [CreateAssetMenu(fileName = "CARUpdatedGameEvent.asset", menuName = "Quatabex/Game Events/CAR Updated")]
    public class CARUpdatedGameEvent : GameEventBase<int>
    {
    }
}
