/*
 * Creates GameObjects, sprite objects and UI elements in code, attaching each without keeping
 * world position, so the given coordinates are local to the parent. Every maker that shows a
 * sprite gets it from Art, which keeps one placeholder per art name, so objects that share an art
 * name share one Sprite.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Quatabex.Start
{
    /// <summary>Small makers for the scene builders: objects, sprites and UI, as a scene file would hold them.</summary>
    public static class SceneKit
    {
        /// <summary>
        /// Keyed by art name; an entry whose sprite has been destroyed tests false and is replaced
        /// on the next request.
        /// </summary>
        static readonly Dictionary<string, Sprite> Sprites = new();

        /// <summary>The blank placeholder for a piece of missing art, one per name.</summary>
        public static Sprite Art(string name) => Sprites.TryGetValue(name, out var s) && s ? s : Sprites[name] = Sprite.Blank(name);

        public static GameObject Go(string name, Transform parent = null, float x = 0, float y = 0)
        {
            var go = new GameObject(name);
            // Passing false keeps local values, so the position set next is relative to the parent
            // rather than converted from world space.
            if (parent != null) go.transform.SetParent(parent, false);
            go.transform.localPosition = new Vector3(x, y, 0);
            return go;
        }

        public static SpriteRenderer SpriteObject(string name, Transform parent = null, float x = 0, float y = 0)
        {
            var sr = Go(name, parent, x, y).AddComponent<SpriteRenderer>();
            sr.sprite = Art(name);
            return sr;
        }

        public static Canvas UiCanvas(string name)
        {
            // Given a RectTransform at creation and left unparented, so it sits at the scene root.
            var go = new GameObject(name, typeof(RectTransform));
            go.AddComponent<CanvasGroup>();
            return go.AddComponent<Canvas>();
        }

        public static GameObject Ui(string name, Transform parent)
        {
            var go = new GameObject(name, typeof(RectTransform));
            go.transform.SetParent(parent, false);
            return go;
        }

        public static Image UiImage(string name, Transform parent, string art = null)
        {
            var image = Ui(name, parent).AddComponent<Image>();
            // Art defaults to the object's name, e.g. UiImage("Swatch", parent) looks up art
            // "Swatch".
            image.sprite = Art(art ?? name);
            return image;
        }

        public static Button UiButton(string name, Transform parent, UnityAction onClick)
        {
            var button = UiImage(name, parent).gameObject.AddComponent<Button>();
            // A null action gives a button with no listener.
            if (onClick != null) button.onClick.AddListener(onClick);
            return button;
        }

        /// <summary>The game's own button (keyboard/gamepad navigation, OnClick) with its background image.</summary>
        public static Quatabex.Core.ClickButton UiClickButton(string name, Transform parent, UnityAction onClick)
        {
            // Every click button uses the art named Button rather than art named after the button.
            var image = UiImage(name, parent, "Button");
            var button = image.gameObject.AddComponent<Quatabex.Core.ClickButton>();
            button.background = image;
            if (onClick != null) button.OnClick.AddListener(onClick);
            return button;
        }

        public static TextMeshProUGUI UiText(string name, Transform parent, string text)
        {
            var label = Ui(name, parent).AddComponent<TextMeshProUGUI>();
            label.text = text;
            return label;
        }
    }
}
