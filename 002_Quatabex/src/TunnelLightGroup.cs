/*
 * Turns a group of 2D lights on or off and switches a set of sprites between hiding under sprite
 * masks and ignoring masks. Both methods skip null array entries.
 */
using UnityEngine;
using UnityEngine.Rendering.Universal;

public class TunnelLightGroup : MonoBehaviour
{

    public Light2D[] lights;
    public SpriteRenderer[] spriteRenderers;
    public bool active = true;

    public void SetLightsEnabled(bool enabled)
    {
        foreach (var light in lights)
        {
            if (light != null)
            {
                light.enabled = enabled;
            }
        }
    }

    /// <summary>
    /// Unity calls Reset in the editor when the component is added or reset, filling lights from
    /// this object and its children. The sprite array is left for manual assignment.
    /// </summary>
    private void Reset()
    {
        lights = GetComponentsInChildren<Light2D>();
    }

    public void MaskSprites(bool enable)
    {
        foreach (var sprite in spriteRenderers)
        {
            if(sprite == null)
            {
                continue;
            }
            
            // True hides any part of the sprite covered by a sprite mask; false draws the whole
            // sprite whatever masks overlap it.
            if(enable)
            {
                sprite.maskInteraction = SpriteMaskInteraction.VisibleOutsideMask;
            }
            else
            {
                sprite.maskInteraction = SpriteMaskInteraction.None;
            }
        }
    }


}
