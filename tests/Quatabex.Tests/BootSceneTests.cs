/*
 * Tests of the boot scene's console menu and of the world a new game starts in, all run through
 * the EngineTest base. Each class's constructor boots the game, and the world tests also start a
 * new game. The tests then act through RunScript commands (tap, click, wait, screen), through
 * EngineLoop.Frame, or by setting fields directly. They check found objects, material property
 * blocks and the captured Output log. Tests that change a global, such as the selected locale, set
 * it back themselves.
 */
using System.Linq;
using Quatabex;
using SeldeZa.Vibration;
using TMPro;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.Localization;
using UnityEngine.Localization.Settings;
using UnityEngine.Rendering.Universal;
using UnityEngine.Tilemaps;
using UnityEngine.UI;
using Xunit;

namespace Quatabex.Tests
{
    /// <summary>The console test menu of the main menu, reached by clicks.</summary>
    public class ConsoleMenuTests : EngineTest
    {
        /// <summary>
        /// xUnit builds a new instance for every fact, so each test starts from its own boot. The
        /// single frame after the boot runs before any test acts.
        /// </summary>
        public ConsoleMenuTests()
        {
            BootStart();
            EngineLoop.Frame();
        }

        [Fact]
        public void ConsoleMenu_CyclesTheSixRumblePatternsAndLabelsThem()
        {
            // Tapping start on the gamepad also makes that pad the last used one, and the motor
            // checks below read it through Gamepad.current.
            RunScript("tap <Gamepad>/start");
            var label = Find<TextMeshProUGUI>("VibrationLabel");
            // Each pair is the low-frequency motor speed and the label digit expected after one
            // more click. The sixth click shows "0" at full strength.
            var expected = new[] { (0.2f, "1"), (0.4f, "2"), (0.7f, "3"), (0.4f, "4"), (0.7f, "5"), (1f, "0") };
            foreach (var (motor, shown) in expected)
            {
                RunScript("click VibrationButton");
                Assert.Equal(motor, Gamepad.current.lowFrequencyMotor);
                Assert.Equal("Test Vibrations : " + shown, label.text);
                // The 2.5-second wait separates the clicks, so each assertion reads the motor and
                // the label right after its own click.
                RunScript("wait 2.5");
            }
            RunScript("click AchievementButton");
            // The achievement is only written to the captured log, so it is checked there.
            Assert.Contains("POPO test achievement", Output.ToString());
        }

        [Fact]
        public void ScanLines_GetTheRealTime()
        {
            RunScript("wait 1");
            // Exact equality holds only if nothing advances the real time between the last frame
            // of the wait and this read.
            Assert.Equal(Time.realtimeSinceStartup, Start.Assets.ScanLinesMaterial.GetFloat("_RealTime"));
        }

        [Fact]
        public void CursorAndWebsite()
        {
            // This is checked before any click, so it is the cursor set by the boot alone.
            Assert.Equal("CursorIdle", UnityEngine.Cursor.current.name);
            RunScript("click WebsiteButton");
            // Opening the website only writes a "[browser]" line to the log, which is what gets
            // checked.
            Assert.Contains("[browser] https://example.com/quatabex", Output.ToString());
        }
    }

    /// <summary>The world of the level a new game starts in, reached by time passing, clicks and the player.</summary>
    public class OutsideShopTests : EngineTest
    {
        /// <summary>
        /// Each fact gets its own new game, so changes made by one test do not carry into another.
        /// </summary>
        public OutsideShopTests()
        {
            BootStart();
            StartNewGame();
        }

        [Fact]
        public void Logo_FollowsTheSelectedLanguage()
        {
            var logo = Find<SpriteRenderer>("Logo");
            Assert.Equal("Logo_en", logo.sprite.name);
            // The selected locale is global, so the finally block puts English back even when an
            // assertion fails. Without it, later tests would see the German or French logo.
            try
            {
                // Escape, then the settings and language buttons, moves the language one step from
                // English to German. The trailing "screen" adds the label's text to the returned
                // listing.
                Assert.Contains("HUD/SettingsPanel/Language: text \"German (de)\"", RunScript("tap <Keyboard>/escape", "click SettingsButton", "click LanguageButton", "screen"));
                Assert.Equal("Logo_de", logo.sprite.name);
                // A locale with no logo of its own falls back to the plain "Logo" sprite.
                LocalizationSettings.SelectedLocale = Locale.CreateLocale("fr");
                Assert.Equal("Logo", logo.sprite.name);
            }
            finally { LocalizationSettings.SelectedLocale = LocalizationSettings.AvailableLocales.GetLocale("en"); }
        }

        [Fact]
        public void Ware_WritesItsPixelGridAndFlashIntoTheMaterial()
        {
            var ware = Find<SpriteRenderer>("Ware");
            // The wait lets the binder run at least once before its values are read back from the
            // property block.
            RunScript("wait 0.1");
            var block = new MaterialPropertyBlock();
            ware.GetPropertyBlock(block);
            Assert.Equal(16f, block.GetFloat("_PPU"));
            Assert.Equal(new Vector4(16, 16, 0, 0), block.GetVector(Shader.PropertyToID("_SpriteRectPixels")));
            // The flash is set on the component directly, and another wait is needed before the
            // new value shows up in the block.
            ware.GetComponent<ItemPixelationBinder>().flash = 0.5f;
            RunScript("wait 0.1");
            ware.GetPropertyBlock(block);
            Assert.Equal(0.5f, block.GetFloat("_Flash"));
        }

        [Fact]
        public void ShopSign_SpriteChangeReachesTheMaterialAndRingsTheBell()
        {
            var printed = RunScript("click SignButton", "wait 0.1");
            var sign = Find<SpriteRenderer>("ShopSign");
            Assert.Equal("ShopSign_Open", sign.sprite.name);
            Assert.Contains("[sound] event:/SFX/Environment/ShopBell", Output.ToString());
            var block = new MaterialPropertyBlock();
            sign.GetPropertyBlock(block);
            // The sign's sprite change has to be written into the block as well, or this value
            // would stay stale.
            Assert.Equal(16f, block.GetFloat("_SpritePPU"));
        }

        [Fact]
        public void TunnelGroups_SwitchLightsAndMasksAtTheMouth()
        {
            var lamp = Find<Light2D>("TunnelLamp1");
            var car = Find<SpriteRenderer>("TunnelCar");
            bool sawLit = false, sawDark = false;
            // Over 130 frames the lamp group crosses x = 0, the tunnel mouth. Frames within half a
            // unit of the mouth are skipped, so the check does not depend on the exact frame of
            // the switch.
            for (int i = 0; i < 130; i++)
            {
                EngineLoop.Frame();
                float x = lamp.transform.parent.position.x;
                bool inside = x < 0;
                if (Mathf.Abs(x) < 0.5f) continue;
                Assert.Equal(inside, lamp.enabled);
                Assert.Equal(inside ? SpriteMaskInteraction.None : SpriteMaskInteraction.VisibleOutsideMask, car.maskInteraction);
                sawLit |= inside;
                sawDark |= !inside;
            }
            // Both states must have been seen, which proves the loop actually crossed the mouth.
            Assert.True(sawLit && sawDark);
        }

        [Fact]
        public void Bird_FleesAPlayerWithASoundAndIsGoneOffScreen()
        {
            var bird = GameObject.Find("Bird");
            // The object gets the two components a trigger contact needs, plus the "Player" tag
            // that the bird reacts to.
            var player = Make("Player", typeof(BoxCollider2D), typeof(Rigidbody2D));
            player.tag = "Player";
            // At (3, -6) the player is three units below the bird at (3, -3), and the bird must
            // stay where it is.
            player.transform.position = new Vector3(3, -6, 0);
            RunScript("wait 0.2");
            Assert.Equal(new Vector3(3, -3, 0), bird.transform.position);

            // Moved to 0.2 units below the bird, the player is now close enough to make it flee.
            player.transform.position = new Vector3(3, -3.2f, 0);
            RunScript("wait 0.2");
            Assert.True(bird.GetComponent<Animator>().GetBool("Running"));
            Assert.Contains("[sound] event:/SFX/Critters/BirdFlapping", Output.ToString());
            Assert.True(bird.transform.position.y > -3);
            RunScript("wait 2");
            // Unity's overloaded == makes a destroyed object compare equal to null, so this checks
            // that the bird was destroyed.
            Assert.True(bird == null);
        }

        [Fact]
        public void Bird_IgnoresOthersAndStaysOnScreen()
        {
            var bird = GameObject.Find("Bird");
            // The customer sits right on the bird but has no "Player" tag, so the bird must ignore
            // it.
            var customer = Make("Customer", typeof(BoxCollider2D), typeof(Rigidbody2D));
            customer.transform.position = bird.transform.position;
            RunScript("wait 1");
            Assert.False(bird.GetComponent<Animator>().GetBool("Running"));
            Assert.Equal(new Vector3(3, -3, 0), bird.transform.position);
        }

        [Fact]
        public void Flicker_FireWobblesTheRadiusAndTheTubeBlacksOut()
        {
            var fire = Find<Light2D>("Campfire");
            var tube = Find<Light2D>("FluorescentTube");
            float min = float.MaxValue, max = float.MinValue;
            bool tubeWentDark = false, tubeCameBack = false;
            // Over 300 frames, the fire's radius is tracked for its lowest and highest values, and
            // the tube must go fully dark at least once and then come back.
            for (int i = 0; i < 300; i++)
            {
                EngineLoop.Frame();
                min = Mathf.Min(min, fire.pointLightOuterRadius);
                max = Mathf.Max(max, fire.pointLightOuterRadius);
                if (tube.color.a == 0) tubeWentDark = true;
                else if (tubeWentDark) tubeCameBack = true;
            }
            // The radius stays between 2 and 2.5. It must also vary by at least 0.05, so a light
            // that stays still fails the test.
            Assert.InRange(min, 2f, 2.5f);
            Assert.InRange(max, min + 0.05f, 2.5f);
            Assert.True(tubeWentDark && tubeCameBack);
        }

        [Fact]
        public void FloatingElement_BobsAndStartsOverWhenReenabled()
        {
            var group = GameObject.Find("TunnelLights");
            float min = float.MaxValue, max = float.MinValue;
            for (int i = 0; i < 130; i++)
            {
                EngineLoop.Frame();
                min = Mathf.Min(min, group.transform.position.x);
                max = Mathf.Max(max, group.transform.position.x);
            }
            // With precision 1, xUnit rounds both values to one decimal place, so the bob must
            // reach about −3 and +3.
            Assert.Equal(-3f, min, 1);
            Assert.Equal(3f, max, 1);
            group.SetActive(false);
            group.SetActive(true);
            // No frame runs between re-enabling the group and this read, so the reset to x = 3
            // must happen at once, on enable.
            Assert.Equal(3f, group.transform.position.x, 3);
        }

        [Fact]
        public void Fog_DarkensTheSeaAndSwapsTheHighlights()
        {
            var overlay = Find<Tilemap>("SeaOverlay");
            var highlights = Find<Tilemap>("SeaHighlights");
            RunScript("click FogButton", "wait 2.5");
            // The fog takes the overlay to 230/255 (about 0.902) alpha within 2.5 seconds and
            // tints the highlights.
            Assert.Equal(230f / 255f, overlay.color.a, 3);
            Assert.Equal(new Color(0.6f, 0.7f, 0.8f, 1f), highlights.color);
        }

        [Fact]
        public void Sea_InstantLightFogKeepsTheHighlights()
        {
            var sea = Find<SeaOverlayController>("Sea");
            sea.SetOverlayAlphaInstant(0.1f);
            // The instant setter scales its argument by the same maximum: 0.1 × 230/255 ≈ 0.0902.
            // A fog this light leaves the highlights white.
            Assert.Equal(0.1f * 230f / 255f, Find<Tilemap>("SeaOverlay").color.a, 4);
            Assert.Equal(Color.white, Find<Tilemap>("SeaHighlights").color);
        }

        [Fact]
        public void WareMask_FollowsTheWareAndHidesWithIt()
        {
            var ware = GameObject.Find("Ware");
            var mask = GameObject.Find("WareShadow");
            ware.transform.position = new Vector3(5, 5, 0);
            RunScript("wait 0.1");
            // After one short wait the mask has moved to the ware's new place and uses the ware's
            // sprite.
            Assert.Equal(new Vector3(5, 5, 0), mask.transform.position);
            Assert.Equal("Ware", mask.GetComponent<SpriteMask>().sprite.name);
            ware.SetActive(false);
            RunScript("wait 0.1");
            // Deactivating the ware clears the mask's own active flag, not only its
            // activeInHierarchy.
            Assert.False(mask.activeSelf);
        }

    }

    /// <summary>
    /// This class has no constructor, so the test boots by itself and starts no new game.
    /// </summary>
    public class ModalLayoutTests : EngineTest
    {
        [Fact]
        public void LongText_TurnsTheWrappingLayoutOn()
        {
            BootStart();
            var window = Quatabex.Utility.SingletonFindableMonobehavior<Quatabex.UI.ModalWindow>.Instance;
            // The short text leaves the LayoutElement disabled. The long text, after the same
            // 0.1-second wait, enables it.
            window.Show("Order", null, "Buy 5 crates?", Quatabex.UI.ModalWindowLayout.Vertical, () => { });
            RunScript("wait 0.1");
            var layout = GameObject.Find("ModalBox").GetComponent<LayoutElement>();
            Assert.False(layout.enabled);
            window.Show("Order", null, "Buy five crates of apples for the weekend market?", Quatabex.UI.ModalWindowLayout.Vertical, () => { });
            RunScript("wait 0.1");
            Assert.True(layout.enabled);
        }
    }
}
