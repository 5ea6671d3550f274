using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Enables/disables target SpriteMasks based on whether their linked SpriteRenderer is active and has a sprite.
/// Also keeps the mask in sync with the source’s sprite/transform each frame.
/// </summary>
public class SpriteMaskSync : MonoBehaviour
{
    [System.Serializable]
    public class MaskBinding
    {
        public SpriteRenderer source;
        public SpriteMask target;
    }

    [Header("Bindings (source ↔ mask)")]
    public List<MaskBinding> bindings = new List<MaskBinding>();

    void LateUpdate()
    {
        foreach (var kv in bindings)
        {
            if (kv.source == null || kv.target == null)
            {
                if (kv.target != null) kv.target.gameObject.SetActive(false);
                continue;
            }

            var src = kv.source;
            var msk = kv.target;

            // Gate: renderer must be active in hierarchy and have a sprite
            bool shouldShow = src.gameObject.activeInHierarchy && src.sprite != null;

            if (!shouldShow)
            {
                msk.gameObject.SetActive(false);
                continue;
            }

            // Ensure mask is on
            if (!msk.gameObject.activeInHierarchy) msk.gameObject.SetActive(true);

            // Copy visual data that matters for masking
            msk.sprite = src.sprite;

            // Keep geometry synced
            msk.transform.position = src.transform.position;
            msk.transform.rotation = src.transform.rotation;
            msk.transform.localScale = src.transform.lossyScale;
        }
    }
}
