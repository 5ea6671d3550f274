using UnityEngine;

namespace ScriptableObjectArchitecture
{
    /// <summary>
    /// Raised with the old and new friendship of an NPC when it changes.
    /// </summary>
    [CreateAssetMenu(fileName = "FriendshipChangedGameEvent.asset", menuName = "Quatabex/Game Events/Friendship Changed")]
    public class FriendshipChangedGameEvent : GameEventBase<FriendshipChangedEventData>
    {
    }
}
