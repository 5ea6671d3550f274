/*
 * Builds, in code, the console test menu canvas and the boot scene's outdoor objects. Each object
 * comes from SceneKit helpers (Go, SpriteObject, UiImage, UiText, UiButton), gets components, and
 * has their fields filled by chained SetField calls that name each field as a string. Menu buttons
 * call methods on components made just before them, so those components must exist first.
 * BuildOutsideShopWorld takes the menu transform for its sign and fog buttons, and calls
 * BuildTunnel for the two moving tunnel groups.
 */
using FMODUnity;
using Quatabex.Core;
using Quatabex.UI;
using Quatabex.Utility;
using ScriptableObjectArchitecture;
using SeldeZa;
using UnityEngine;
using UnityEngine.Localization;
using UnityEngine.Rendering.Universal;
using UnityEngine.Tilemaps;
using UnityEngine.UI;
using static Quatabex.Start.SceneKit;

namespace Quatabex.Start
{
    public static partial class Scenes
    {
        /// <summary>The console test menu: rumble patterns, achievement, web page, and a few scene switches.</summary>
        static void BuildConsoleTestMenu()
        {
            var canvas = UiCanvas("ConsoleTestMenu").transform;
            var scanLines = UiImage("ScanLines", canvas);
            scanLines.material = Assets.ScanLinesMaterial;
            canvas.gameObject.AddComponent<UIScanLinesController>().scanLinesMaterial = Assets.ScanLinesMaterial;

            // The label text starts at zero, and TryVibration and TestAchievement, wired to the
            // two buttons below, are methods of this same component.
            var features = canvas.gameObject.AddComponent<ConsoleFeatures>()
                .SetField("disabledObject", Ui("PCOnly", canvas))
                .SetField("xboxObject", UiImage("XboxGlyph", canvas))
                .SetField("textVibration", UiText("VibrationLabel", canvas, "Test Vibrations : 0"));
            UiButton("VibrationButton", canvas, features.TryVibration);
            UiButton("AchievementButton", canvas, features.TestAchievement);

            // The OpenURL component holds the page address, and the button below only calls
            // OpenWebpage on it.
            var website = canvas.gameObject.AddComponent<OpenURL>().SetField("url", "https://example.com/quatabex");
            UiButton("WebsiteButton", canvas, website.OpenWebpage);
        }

        /// <summary>World objects of the boot scene: lights, tunnel, sea, sign, critter.</summary>
        static void BuildOutsideShopWorld(Transform menu)
        {
            // The en and de entries each map to their own Art sprite, and defaultSprite is given
            // separately from them.
            var logo = SpriteObject("Logo", null, -2, 3);
            logo.gameObject.AddComponent<ImageLocalizer>().SetField("defaultSprite", Art("Logo"))
                .SetField("localizedSprites", new[]
                {
                    new LocalizedSpriteEntry { locale = new LocaleIdentifier("en"), sprite = Art("Logo_en") },
                    new LocalizedSpriteEntry { locale = new LocaleIdentifier("de"), sprite = Art("Logo_de") },
                });

            var ware = SpriteObject("Ware", null, 1, -1);
            ware.gameObject.AddComponent<ItemPixelationBinder>();
            // The shadow mask gets no sprite here. The SpriteMaskSync binding, on its own object,
            // names the ware renderer as source and this mask as target.
            var wareShadow = Go("WareShadow").AddComponent<SpriteMask>();
            new GameObject("MaskSync").AddComponent<SpriteMaskSync>().bindings.Add(new SpriteMaskSync.MaskBinding { source = ware, target = wareShadow });

            var sign = SpriteObject("ShopSign", null, -1, 1);
            sign.gameObject.AddComponent<SpritePPUToMaterial>();
            var changeSprite = sign.gameObject.AddComponent<ChangeSprite>().SetField("spriteRenderer", sign);
            var bell = sign.gameObject.AddComponent<FMODAnimationEvent>();
            bell.soundEvent = EventReference.Find("event:/SFX/Environment/ShopBell");
            // Art("ShopSign_Open") is looked up inside the handler, so on each press rather than
            // while building, and the sign swaps its sprite before the bell plays.
            UiButton("SignButton", menu, () => { changeSprite.SetSprite(Art("ShopSign_Open")); bell.Play(); });

            var campfire = Go("Campfire", null, -4, -2).AddComponent<Light2D>();
            campfire.pointLightOuterRadius = 2f;
            // The campfire (type 0) is given a speed and a scale. The tube (type 1) below is given
            // a speed, a chance and a 0.1 to 0.3 time range, but no scale.
            campfire.gameObject.AddComponent<LightFlickerVFX>().SetField("type", 0).SetField("lightSource", campfire)
                .SetField("flickerSpeed", 2f).SetField("flickerScale", 0.5f);
            var tube = Go("FluorescentTube", null, 4, 2).AddComponent<Light2D>();
            tube.gameObject.AddComponent<LightFlickerVFX>().SetField("type", 1).SetField("lightSource", tube)
                .SetField("flickerSpeed", 1.5f).SetField("flickerChance", 0.35f).SetField("flickerMinTime", 0.1f).SetField("flickerMaxTime", 0.3f);

            BuildTunnel();

            var sea = Go("Sea", null, 0, -5);
            var overlay = Go("SeaOverlay", sea.transform).AddComponent<Tilemap>();
            var highlights = Go("SeaHighlights", sea.transform).AddComponent<Tilemap>();
            // x runs from -3 to 3 inclusive, giving seven cells on row 0 in each tilemap, each
            // cell with its own newly created Tile that has no sprite.
            for (int x = -3; x <= 3; x++)
            {
                overlay.SetTile(new Vector3Int(x, 0, 0), ScriptableObject.CreateInstance<Tile>());
                highlights.SetTile(new Vector3Int(x, 0, 0), ScriptableObject.CreateInstance<Tile>());
            }
            // An alpha of 0 keeps the overlay unseen at start, and FogButton below asks for a
            // transition to alpha 1.
            overlay.color = new Color(0.1f, 0.2f, 0.4f, 0f);
            var seaOverlay = sea.AddComponent<SeaOverlayController>().SetField("seaOverlay", overlay).SetField("seaHighlights", highlights)
                .SetField("alternativeHighlightColor", new Color(0.6f, 0.7f, 0.8f, 1f));
            UiButton("FogButton", menu, () => seaOverlay.SetOverlayAlphaWithTransition(1f));

            var bird = SpriteObject("Bird", null, 3, -3).gameObject;
            // The trigger collider and the Animator sit on the bird object itself, and
            // CritterBehaviour is handed that same Animator.
            bird.AddComponent<CircleCollider2D>().isTrigger = true;
            bird.AddComponent<CritterBehaviour>().SetField("animator", bird.AddComponent<Animator>()).SetField("moveUp", true)
                .SetField("facingDown", true).SetField("birdFlappingFmodER", EventReference.Find("event:/SFX/Critters/BirdFlapping"));
        }

        /// <summary>A light group and a masked group carried back and forth across the tunnel mouth at x = 0.</summary>
        static void BuildTunnel()
        {
            var lights = Go("TunnelLights", null, 3, 6);
            // Lights and cars get the same moveVector (-6, 0, 0) and the same 2 s up and down
            // times, both starting at x = 3, one row apart (y = 6 and y = 7).
            lights.AddComponent<UIFloatingElement>().SetField("moveVector", new Vector3(-6, 0, 0))
                .SetField("moveUpTime", 2f).SetField("moveDownTime", 2f);
            var lightGroup = lights.AddComponent<TunnelLightGroup>();
            // The second lamp sits 1 unit to the right of the first within the group.
            lightGroup.lights = new[] { Go("TunnelLamp1", lights.transform).AddComponent<Light2D>(), Go("TunnelLamp2", lights.transform, 1).AddComponent<Light2D>() };

            var masked = Go("TunnelCars", null, 3, 7);
            masked.AddComponent<UIFloatingElement>().SetField("moveVector", new Vector3(-6, 0, 0))
                .SetField("moveUpTime", 2f).SetField("moveDownTime", 2f);
            var maskGroup = masked.AddComponent<TunnelLightGroup>();
            // This group carries sprite renderers instead of lights and starts with active set to
            // false, while the light group keeps its default.
            maskGroup.spriteRenderers = new[] { SpriteObject("TunnelCar", masked.transform) };
            maskGroup.active = false;

            var tunnel = Go("Tunnel", null, 0, 6);
            // Each group has its own trigger: the light group's trigger sets isLight, and the car
            // group's trigger keeps the default.
            tunnel.AddComponent<TunnelLightTrigger>().SetField("groups", new[] { lightGroup }).SetField("isLight", true);
            tunnel.AddComponent<TunnelLightTrigger>().SetField("groups", new[] { maskGroup });
        }
    }
}
