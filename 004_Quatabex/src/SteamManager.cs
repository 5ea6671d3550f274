/*
 * Stub whose Initialized property is hard-coded to false.
 */
using UnityEngine;

[DisallowMultipleComponent]
public class SteamManager : MonoBehaviour
{
    public static bool Initialized { get { return false; } }
}
