/*
 * Swaps the sprite on this object's SpriteRenderer and/or UI Image to match the selected locale.
 * Awake caches both components, applies once, then subscribes to locale changes so each switch
 * reapplies. OnDestroy unsubscribes with the same stored delegate.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Localization;
using UnityEngine.Localization.Settings;
using UnityEngine.UI;

[Serializable]
public class LocalizedSpriteEntry
{
    public LocaleIdentifier locale;
    public Sprite sprite;
}
public class ImageLocalizer : MonoBehaviour
{
    [SerializeField] private List<LocalizedSpriteEntry> localizedSprites = new List<LocalizedSpriteEntry>();
    [SerializeField] private Sprite defaultSprite;

    private SpriteRenderer spriteRenderer;
    private Image uiImage;
    private Action<Locale> onLocaleChanged;

    private void Awake()
    {
        spriteRenderer = GetComponent<SpriteRenderer>();
        uiImage = GetComponent<Image>();

        ApplyLocalizedSprite();

        // The lambda is kept in a field because removing a newly written lambda would not match
        // this subscription.
        onLocaleChanged = (_) => ApplyLocalizedSprite();
        LocalizationSettings.SelectedLocaleChanged += onLocaleChanged;
    }

    private void OnDestroy()
    {
        if (onLocaleChanged != null)
        {
            LocalizationSettings.SelectedLocaleChanged -= onLocaleChanged;
        }
    }

    private void ApplyLocalizedSprite()
    {
        LocaleIdentifier? currentLocale = LocalizationSettings.SelectedLocale?.Identifier;
        Sprite matchingSprite = defaultSprite;

        foreach (var entry in localizedSprites)
        {
            // The first entry with a matching locale wins. If none matches, or no locale is
            // selected (null), defaultSprite stays.
            if (entry.locale == currentLocale)
            {
                matchingSprite = entry.sprite;
                break;
            }
        }

        // Apply to SpriteRenderer or Image
        if (spriteRenderer != null)
        {
            spriteRenderer.sprite = matchingSprite;
        }
        if (uiImage != null)
        {
            uiImage.sprite = matchingSprite;
        }
    }
}
