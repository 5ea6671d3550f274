/*
 * Drives a freshly started game through scripted input, meaning clicks, key taps, waits and screen
 * dumps, and checks what the player sees and can do. Opening the notebook, newspaper or settings
 * panel should pause the clock and block movement, interaction or the game menu, and Escape should
 * restore them. The last test checks that unlocking a belonging shows it by name, sets its flag
 * and records it, and that the Pockets belonging raises the inventory to five slots.
 */
using Quatabex.Core;
using Quatabex.Start;
using Quatabex.UI;
using Quatabex.Utility;
using ScriptableObjectArchitecture;
using UnityEngine;
using Xunit;

namespace Quatabex.Tests
{
    /// <summary>Panels that stop play while open, and the belongings the player receives.</summary>
    public class UiBehaviourTests : EngineTest
    {
        /// <summary>
        /// xUnit builds a new instance for each fact, so every test starts from its own boot
        /// followed by a new game.
        /// </summary>
        public UiBehaviourTests()
        {
            BootStart();
            StartNewGame();
        }

        /// <summary>
        /// Looked up on every access, so assertions see whichever instance the scene currently
        /// holds.
        /// </summary>
        static InteractionSystem Interaction => SingletonFindableMonobehavior<InteractionSystem>.Instance;

        [Fact]
        public void Notebook_HidesTheHudAndStopsPlayUntilClosed()
        {
            // The text returned after a "screen" step is searched for hierarchy paths, so an
            // absent path means that element is not on screen.
            var shown = RunScript("click NotebookButton", "screen");
            Assert.Contains("HUD/Notebook/NotebookText: text \"Notes\"", shown);
            Assert.DoesNotContain("HUD/ClockAndMoney", shown);
            Assert.True(Clock.IsPaused);
            Assert.False(PlayerController.Instance.canMove);
            Assert.False(Interaction.canInteract);

            // The wait gives the panel time to close before the second dump.
            shown = RunScript("tap <Keyboard>/escape", "wait 0.5", "screen");
            Assert.DoesNotContain("HUD/Notebook/NotebookText", shown);
            Assert.Contains("HUD/ClockAndMoney/Clock/Hours", shown);
            Assert.False(Clock.IsPaused);
            Assert.True(PlayerController.Instance.canMove);
            Assert.True(Interaction.canInteract);
        }

        [Fact]
        public void Newspaper_FreezesPlayAndEscapeClosesIt()
        {
            RunScript("click NewspaperButton");
            // GameObject.Find returns only active objects, so null means the notebook button is
            // hidden while the newspaper is open.
            Assert.Null(GameObject.Find("NotebookButton"));
            Assert.True(Clock.IsPaused);
            Assert.False(PlayerController.Instance.canMove);
            RunScript("tap <Keyboard>/escape", "wait 0.1");
            // The newspaper is reached through transform.Find because GameObject.Find cannot
            // return it once it is inactive.
            Assert.False(GameObject.Find("HUD").transform.Find("Newspaper").gameObject.activeSelf);
            Assert.NotNull(GameObject.Find("NotebookButton"));
            Assert.False(Clock.IsPaused);
            Assert.True(PlayerController.Instance.canMove);
        }

        [Fact]
        public void Settings_CloseOnExitAndBlockTheGameMenuMeanwhile()
        {
            var settings = GameObject.Find("HUD").transform.Find("SettingsPanel").gameObject;
            var gameMenu = SingletonFindableMonobehavior<OpenGameMenuScript>.Instance;
            RunScript("tap <Keyboard>/escape", "click SettingsButton");
            Assert.True(settings.activeInHierarchy);
            // The menu's private _acceptingInput field is read by reflection and compared as a
            // boxed bool.
            Assert.Equal(false, gameMenu.GetField("_acceptingInput"));
            RunScript("tap <Keyboard>/escape");
            Assert.False(settings.activeSelf);
            Assert.Equal(true, gameMenu.GetField("_acceptingInput"));
        }

        [Fact]
        public void Belongings_ApplyTheirEffectSetTheirFlagAndGo()
        {
            var database = SingletonScriptableObject<BelongingDatabase>.Instance;
            var unlock = SingletonFindableMonobehavior<BelongingUnlockUI>.Instance;
            // The unlock panel is opened directly rather than through scripted input.
            unlock.Open(database.GetBelonging("Wallet"));
            var shown = RunScript("wait 0.1", "screen");
            Assert.Contains("HUD/BelongingUnlock/BelongingPanel/Name: text \"Wallet\"", shown);
            Assert.True(Assets.Get<BoolVariable>("HasWallet").Value);
            Assert.Contains("HUD/ClockAndMoney/Money/MoneyAmount", shown);
            Assert.Null(GameObject.Find("WalletLogic(Clone)"));
            Assert.Contains(database.GetBelonging("Wallet"), SingletonFindableMonobehavior<GlobalDataManager>.Instance.belongings);

            // After the wait the Wallet panel is confirmed, and then Pockets is opened, which must
            // leave exactly 5 available inventory slots.
            RunScript("wait 0.5");
            unlock.Confirm();
            unlock.Open(database.GetBelonging("Pockets"));
            RunScript("wait 0.1");
            Assert.Equal(5, PlayerController.Instance.InventoryHolder.Inventory.AvailableSlots);
        }
    }
}
