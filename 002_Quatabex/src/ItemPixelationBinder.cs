/*
 * Feeds a pixel-grid shader the current sprite's geometry: world and sprite pixels-per-unit, rect
 * size in texels, rect position and size in normalized UVs, pivot in pixels, and a flash amount.
 * Values are recomputed in each LateUpdate, including in edit mode. A write is forced on enable
 * and on inspector edits; otherwise values are written only when one differs from the cached copy.
 * They go either into a MaterialPropertyBlock or directly into a per-renderer material instance.
 */
using UnityEngine;

[ExecuteAlways]
[RequireComponent(typeof(SpriteRenderer))]
public class ItemPixelationBinder : MonoBehaviour
{
    /// <summary>
    /// Names are resolved to IDs once, so the per-frame Set calls avoid string lookups.
    /// </summary>
    static readonly int ID_PPU             = Shader.PropertyToID("_PPU");
    static readonly int ID_SpritePPU       = Shader.PropertyToID("_SpritePPU");
    static readonly int ID_RectPixels      = Shader.PropertyToID("_SpriteRectPixels");
    static readonly int ID_RectUVMin       = Shader.PropertyToID("_SpriteRectUVMin");
    static readonly int ID_RectUVSize      = Shader.PropertyToID("_SpriteRectUVSize");
    static readonly int ID_PivotPx         = Shader.PropertyToID("_SpritePivotPixels");
    static readonly int ID_Flash           = Shader.PropertyToID("_Flash");

    [Header("Pixel Grid")]
    public float worldPPU = 16f; // assumes 1m = 16 texel

    [Header("Apply Mode")]
    [Tooltip("ON = per-renderer override via MaterialPropertyBlock (keeps batching).\nOFF = force a per-renderer material instance (Renderer.material).")]
    public bool useMaterialPropertyBlock = true;

    [Header("Flash")]
    [Range(0, 1)]
    public float flash;

    SpriteRenderer          sr;
    MaterialPropertyBlock   mpb;

    // Change-detect cache (so we only touch the MPB when something actually changed)
    Sprite   lastSprite;
    /// <summary>
    /// These hold the values from the last write. With force false, Apply returns early only when
    /// every one of them still matches.
    /// </summary>
    Vector2  lastRectSize;      // in texture pixels
    Vector2  lastUVMin;         // normalized
    Vector2  lastUVSize;        // normalized
    Vector2  lastPivotPx;
    float    lastSpritePPU;
    float    lastWorldPPU;
    float    lastFlash;       

    #region Monobehaviours

    void OnEnable()
    {
        sr = GetComponent<SpriteRenderer>();
        if (mpb == null) mpb = new MaterialPropertyBlock();
        Apply(force: true);
    }

    void OnValidate()
    {
        // OnValidate can fire on disabled or inactive objects, where OnEnable has not run and sr
        // may be unset.
        if (!isActiveAndEnabled) return;
        Apply(force: true);
    }

    void LateUpdate()
    {
        // Runs every frame, so it stays valid if sprite/material/PPU changes
        Apply(force: false);
    }

    #endregion

    void Apply(bool force)
    {
        if (!sr) return;

        Sprite s = sr.sprite;
        if (!s) return;

        // Sprite data in px
        var tex      = s.texture;
        var rectPx   = s.textureRect; // origin at bottom-left (Unity Y-up)
        // Example: a 32x16 rect at (64, 0) in a 256x128 texture gives uvMin (0.25, 0) and uvSz
        // (0.125, 0.125).
        Vector2 uvMin = new Vector2(rectPx.x / tex.width, rectPx.y / tex.height);
        Vector2 uvSz  = new Vector2(rectPx.width / tex.width, rectPx.height / tex.height);
        Vector2 pivot = s.pivot;
        float   ppu   = s.pixelsPerUnit;

        // Skip no-op updates (doesn't SetPropertyBlock every frame)
        if (!force &&
            s == lastSprite &&
            Mathf.Approximately(worldPPU, lastWorldPPU) &&
            Mathf.Approximately(flash, lastFlash) &&
            Mathf.Approximately(ppu, lastSpritePPU) &&
            (rectPx.size == lastRectSize) &&
            (uvMin  == lastUVMin) &&
            (uvSz   == lastUVSize) &&
            (pivot  == lastPivotPx))
            return;

        // Reading the existing block first keeps other properties already set on this renderer
        // before it is written back.
        if (useMaterialPropertyBlock)
        {
            // Override values for THIS renderer (keeps SRP Batcher + instancing)
            sr.GetPropertyBlock(mpb);
            mpb.SetFloat(ID_PPU,        worldPPU);
            mpb.SetFloat(ID_SpritePPU,  ppu);
            mpb.SetVector(ID_RectPixels, new Vector4(rectPx.width, rectPx.height, 0, 0));
            mpb.SetVector(ID_RectUVMin,  new Vector4(uvMin.x, uvMin.y, 0, 0));
            mpb.SetVector(ID_RectUVSize, new Vector4(uvSz.x,  uvSz.y,  0, 0));
            mpb.SetVector(ID_PivotPx,    new Vector4(pivot.x, pivot.y, 0, 0));
            mpb.SetFloat(ID_Flash, flash);
            sr.SetPropertyBlock(mpb);
        }
        else
        {
            // Per-renderer material instance (simplest; breaks some batching)
            var inst = sr.material; // implicit instantiate
            // Accessing sr.material creates an instance on first use, and later accesses reuse it.
            if (!inst) return;
            inst.SetFloat(ID_PPU,        worldPPU);
            inst.SetFloat(ID_SpritePPU,  ppu);
            inst.SetVector(ID_RectPixels, new Vector4(rectPx.width, rectPx.height, 0, 0));
            inst.SetVector(ID_RectUVMin,  new Vector4(uvMin.x, uvMin.y, 0, 0));
            inst.SetVector(ID_RectUVSize, new Vector4(uvSz.x,  uvSz.y,  0, 0));
            inst.SetVector(ID_PivotPx,    new Vector4(pivot.x, pivot.y, 0, 0));
            inst.SetFloat(ID_Flash, flash);
        }

        // Update cache
        lastSprite     = s;
        // The cache is refreshed only after a completed write, so any early return above leaves
        // the next frame to retry.
        lastWorldPPU   = worldPPU;
        lastFlash      = flash;
        lastSpritePPU  = ppu;
        lastRectSize   = rectPx.size;
        lastUVMin      = uvMin;
        lastUVSize     = uvSz;
        lastPivotPx    = pivot;
    }
}
