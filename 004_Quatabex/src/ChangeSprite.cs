/*
 * Replaces the sprite drawn by a SpriteRenderer set in the Inspector.
 */
using UnityEngine;

public class ChangeSprite : MonoBehaviour
{
    /// <summary>
    /// Must be assigned before SetSprite is called.
    /// </summary>
    [SerializeField] private SpriteRenderer spriteRenderer;
    public void SetSprite(Sprite sprite)
    {
        spriteRenderer.sprite = sprite;
    }
}
