/*
 * Writes the current sprite's pixels-per-unit, texel rect, normalized UV rect and pixel pivot,
 * plus a fixed world pixels-per-unit, into this renderer's MaterialPropertyBlock for the shader.
 * OnEnable forces a write. Each LateUpdate rewrites only when the sprite reference changes, so a
 * change to worldPPU alone waits for a sprite swap or a re-enable.
 */
using UnityEngine;

[ExecuteAlways]
[RequireComponent(typeof(SpriteRenderer))]
public class SpritePPUToMaterial : MonoBehaviour
{
    static readonly int ID_PPU = Shader.PropertyToID("_PPU");
    static readonly int ID_SpritePPU = Shader.PropertyToID("_SpritePPU");
    static readonly int ID_RectPixels = Shader.PropertyToID("_SpriteRectPixels");
    static readonly int ID_RectUVMin = Shader.PropertyToID("_SpriteRectUVMin");
    static readonly int ID_RectUVSize = Shader.PropertyToID("_SpriteRectUVSize");
    static readonly int ID_PivotPx = Shader.PropertyToID("_SpritePivotPixels");

    public float worldPPU = 16f;

    SpriteRenderer sr;
    MaterialPropertyBlock mpb;
    Sprite lastSprite;

    void OnEnable()
    {
        sr = GetComponent<SpriteRenderer>();
        mpb = new MaterialPropertyBlock();
        Apply(true);
    }
    void LateUpdate() { Apply(false); }

    void Apply(bool force)
    {
        var s = sr.sprite;
        if (!s) return;
        if (!force && s == lastSprite) return;

        var tex = s.texture;
        var rectPx = s.textureRect;

        // The texel rect is divided by the texture size; for example, a rect width of 32 on a
        // 256-wide texture gives 0.125.
        Vector2 uvMin = new Vector2(rectPx.x / tex.width, rectPx.y / tex.height);
        Vector2 uvSz = new Vector2(rectPx.width / tex.width, rectPx.height / tex.height);
        Vector2 pivot = s.pivot;

        sr.GetPropertyBlock(mpb);
        mpb.SetFloat(ID_PPU, worldPPU);
        mpb.SetFloat(ID_SpritePPU, s.pixelsPerUnit);
        mpb.SetVector(ID_RectPixels, new Vector4(rectPx.width, rectPx.height, 0, 0));
        mpb.SetVector(ID_RectUVMin, new Vector4(uvMin.x, uvMin.y, 0, 0));
        mpb.SetVector(ID_RectUVSize, new Vector4(uvSz.x, uvSz.y, 0, 0));
        mpb.SetVector(ID_PivotPx, new Vector4(pivot.x, pivot.y, 0, 0));
        sr.SetPropertyBlock(mpb);
        lastSprite = s;
    }
}
