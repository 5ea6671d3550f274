/*
 * Reports Steam as never initialized; the class holds no other members.
 */
using UnityEngine;

[DisallowMultipleComponent]
public class SteamManager : MonoBehaviour
{
    public static bool Initialized => false;
}
