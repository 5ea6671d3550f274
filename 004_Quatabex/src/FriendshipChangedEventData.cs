/*
 * Serializable payload holding an NPC name with its friendship values before and after a change.
 */
using System;

[Serializable]
public sealed class FriendshipChangedEventData
{
    public string npcName;
    public int oldFriendship;
    public int newFriendship;
}
