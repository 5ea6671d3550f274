/*
 * Sets the sea overlay tilemap's alpha to a fraction of overlayMaxAlpha, and switches the
 * highlights to the alternative colour once the target reaches a quarter of that maximum. The
 * instant setter applies both changes at once, including the extra sprite highlights. The
 * transition setter raises a flag that Update acts on by tweening, and the tween's completion
 * clears the flag.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.Tilemaps;

public class SeaOverlayController : MonoBehaviour
{
    [Tooltip("Max Alpha between 0-255"), SerializeField]
    private int overlayMaxAlpha = 230;
    [Tooltip("Time in seconds"), SerializeField]
    private float transitionTime = 1f;

    [SerializeField]
    private Tilemap seaOverlay;
    [SerializeField]
    private Tilemap seaHighlights;
    [SerializeField]
    private SpriteRenderer[] extraHighlights;

    [SerializeField]
    private Color alternativeHighlightColor;

    private float targetA;
    private bool transitioning = false;
    // Update is called once per frame
    void Update()
    {
        // A new tween starts on every frame while the flag is set, until one of them completes and
        // clears it.
        if (transitioning)
        {
            DOTween.ToAlpha(() => seaOverlay.color,
                    x => seaOverlay.color = x,
                    targetA,
                    transitionTime).OnComplete(StopTransition);

            if(targetA >= (((float)overlayMaxAlpha)/255f)/4f)
            {
                DOTween.To(() => seaHighlights.color, x => seaHighlights.color = x, alternativeHighlightColor, transitionTime);
            }
        }
    }

    public void SetOverlayAlphaWithTransition(float percent)
    {
        // percent is a 0-1 fraction; with a maximum of 230, a value of 0.5 gives 230/255*0.5 ≈
        // 0.451, above the 0.2255 highlight threshold.
        targetA = (((float)overlayMaxAlpha)/255f) * percent;
        transitioning = true;
    } 
    
    public void SetOverlayAlphaInstant(float percent)
    {
        targetA = (((float)overlayMaxAlpha)/255f) * percent;
        Color newColor = seaOverlay.color;
        newColor.a = targetA;
        seaOverlay.color = newColor;
        if(targetA >= (((float)overlayMaxAlpha)/255f)/4f)
        {
            seaHighlights.color = alternativeHighlightColor;
            if(extraHighlights != null)
            foreach(SpriteRenderer sprite in extraHighlights)
            {
                sprite.color = alternativeHighlightColor;
            }
        }
    }

    // just quality of life function when using a unity event
    // setting alpha seems to loop really fast making for a error by jumping from 0->100 directelly
    private void StopTransition()
    {
        transitioning = false;
    }
}
