/*
 * Feeds unscaled real time to the material's _RealTime every frame, ignoring timeScale.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIScanLinesController : MonoBehaviour
{
    public Material scanLinesMaterial;

    private void Update()
    {
        float t = Time.realtimeSinceStartup;
        scanLinesMaterial.SetFloat("_RealTime", t);
    }
}
