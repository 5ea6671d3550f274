/*
 * Opens the configured URL in the system browser through Application.OpenURL.
 */
using UnityEngine;

public class OpenURL : MonoBehaviour
{
    [SerializeField] private string url;
    [SerializeField] private uint steamAppID = 0;

    public void OpenWebpage()
    {
        Application.OpenURL(url);
    }
    public void OpenSteamStorePage()
    {
    }
}
