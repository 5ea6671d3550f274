/*
 * Plays the game from its start to a played day through the start program. Every test boots it,
 * drives it with RunScript input lines ("wait", "tap", "click", "screen"), and checks the printed
 * screen listing, the singleton managers and the save folder. Most tests first start a game with
 * StartNewGame, then check clock speeds, the midnight rollover, sleeping, saving and loading, the
 * pause menu or the modal window. EngineLoop.Reset in the middle of a test, followed by another
 * boot, acts as a relaunch of the game.
 */
using System;
using System.IO;
using Quatabex.Core;
using Quatabex.Start;
using Quatabex.UI;
using Quatabex.Utility;
using ScriptableObjectArchitecture;
using UnityEngine;
using Xunit;

namespace Quatabex.Tests
{
    /// <summary>From the start to a played day: splash, main menu, clock, sleep, save and load, pause, modal.</summary>
    public class DayLoopTests : EngineTest
    {
        /// <summary>
        /// Each access goes through the singleton accessor again, so no manager instance is cached
        /// in this class across a reset.
        /// </summary>
        static LevelManager Levels => SingletonFindableMonobehavior<LevelManager>.Instance;
        static GlobalDataManager Global => SingletonFindableMonobehavior<GlobalDataManager>.Instance;
        /// <summary>
        /// Shared scriptable variables looked up by asset name.
        /// </summary>
        static IntVariable Money => Assets.Get<IntVariable>("PlayerMoney");
        static IntVariable Points => Assets.Get<IntVariable>("DiscountyPoints");

        [Fact]
        public void Splash_ShowsTheLogosInTurnThenTheMenu()
        {
            // Marks this run as not having seen the splash, undoing the constructor's default of
            // true.
            SplashPlayed(false);
            BootStart();
            // After 2 seconds only the publisher logo is on screen.
            var first = RunScript("wait 2", "screen");
            Assert.Contains("Splash/Logos/PublisherLogo: image PublisherLogo", first);
            Assert.DoesNotContain("StudioLogo", first);
            // A further 4 seconds, about 6 in all, brings the studio logo.
            var later = RunScript("wait 4", "screen");
            Assert.Contains("Splash/Logos/StudioLogo: image StudioLogo", later);
            // After 6 more seconds a key press leaves the splash; the menu prompt and the New Game
            // button are listed, and nothing under Splash remains.
            var menu = RunScript("wait 6", "screen", "tap <Keyboard>/space", "screen");
            Assert.Contains("MainMenuCanvas/PressAnyKey: text \"Press any key\"", menu);
            Assert.Contains("MainMenuCanvas/MenuButtons/NewGameButton: image NewGameButton", menu);
            Assert.DoesNotContain("Splash/", menu);
        }

        [Fact]
        public void Splash_AnyKeySkipsEachLogo()
        {
            SplashPlayed(false);
            BootStart();
            // Two space taps, one per logo, bring the menu within about 5.5 seconds.
            var shown = RunScript("wait 2", "tap <Keyboard>/space", "wait 1.5", "tap <Keyboard>/space", "wait 2", "screen");
            Assert.Contains("MainMenuCanvas/PressAnyKey", shown);
        }

        [Fact]
        public void SecondVisit_ShowsTheMenuAtOnce()
        {
            // The EngineTest constructor marks the splash as played, so the menu comes up at once.
            BootStart();
            Assert.Contains("MainMenuCanvas/PressAnyKey", RunScript("wait 0.1", "screen"));
        }

        [Fact]
        public void NewGame_StartsTheClockAtEightInTheEveningOnSunday()
        {
            BootStart();
            // StartNewGame's output is joined with the later screen, so the HUD check sees the
            // clock after 20 more seconds.
            var shown = StartNewGame() + RunScript("wait 20", "screen");
            Assert.Equal(OutsideShopLevel, Levels.CurrentLevelName);
            Assert.Equal(DayOfWeek.Sunday, Clock.DayOfWeek);
            Assert.Equal(20, Clock.GetClockHours());
            Assert.InRange(Clock.GetClockMinutes(), 14, 17);
            Assert.Contains("HUD/ClockAndMoney/Clock/Hours: text \"20\"", shown);
            // The blackboard's "Hours" value has to match the clock's hours.
            Assert.Equal(Clock.GetClockHours(), Global.Blackboard.GetValue("Hours"));
        }

        /// <summary>
        /// The level a new game starts in, and the one a loaded save resumes in.
        /// </summary>
        const string OutsideShopLevel = "OutsideShopScene";

        [Fact]
        public void Clock_PausedAndSetShowsLeadingZeros()
        {
            BootStart();
            StartNewGame();
            // With the clock paused, the time set next stays fixed through the 5-second wait.
            Clock.Pause();
            // Setting "Hours" and "Minutes" on the blackboard moves the clock: 9 * 60 + 5 gives
            // 545 total minutes.
            Global.Blackboard.SetValue("Hours", 9);
            Global.Blackboard.SetValue("Minutes", 5);
            var shown = RunScript("wait 5", "screen");
            Assert.Equal(9 * 60 + 5, Clock.GetTotalMinutes());
            // Single digits are padded to two on the HUD, as "09" and "05".
            Assert.Contains("HUD/ClockAndMoney/Clock/Hours: text \"09\"", shown);
            Assert.Contains("HUD/ClockAndMoney/Clock/Minutes: text \"05\"", shown);
            // Hours run from 0 to 23 and minutes from 0 to 59; 24 or 60 is rejected with
            // ArgumentException.
            Assert.Throws<ArgumentException>(() => Clock.SetTime(24, 0));
            Assert.Throws<ArgumentException>(() => Clock.SetTime(3, 60));
        }

        [Fact]
        public void Clock_SundayTimelapseAndMorningSpeeds()
        {
            BootStart();
            StartNewGame();
            Clock.SetTime(10, 0);
            // Each speed is checked over real seconds with a one-minute tolerance: Sunday moves 30
            // minutes in 20 seconds, which is 1.5 minutes a second.
            Clock.SetTimeMultiplier(ClockManager.ClockMultiplierType.Sunday);
            EngineLoop.Run(20f);
            Assert.InRange(Clock.GetTotalMinutes(), 10 * 60 + 30 - 1, 10 * 60 + 30 + 1);
            // Timelapse takes 10:30 to 11:00 in 6 seconds, which is 5 minutes a second.
            Clock.SetTimeMultiplier(ClockManager.ClockMultiplierType.Timelapse);
            EngineLoop.Run(6f);
            Assert.InRange(Clock.GetTotalMinutes(), 11 * 60 - 1, 11 * 60 + 1);
            Clock.SetTimeMultiplier(ClockManager.ClockMultiplierType.Morning);
            // Morning reports a multiplier of 0.6, and 20 seconds add 12 minutes, which is 0.6
            // minutes a second.
            Assert.Equal(0.6f, Clock.GetCurrentMultiplier());
            EngineLoop.Run(20f);
            Assert.InRange(Clock.GetTotalMinutes(), 11 * 60 + 12 - 1, 11 * 60 + 12 + 1);
        }

        [Fact]
        public void Clock_MidnightStartsTheNextWeekday()
        {
            BootStart();
            StartNewGame();
            // With the day-end handler switched off, only the clock's own rollover at midnight is
            // under test.
            SingletonFindableMonobehavior<DailyLoopHandler>.Instance.enabled = false;
            Clock.SetTime(23, 59);
            Clock.SetTimeMultiplier(ClockManager.ClockMultiplierType.Timelapse);
            // One second of timelapse from 23:59 crosses midnight: day 0, Sunday, becomes day 1,
            // Monday.
            EngineLoop.Run(1f);
            Assert.Equal(1, Clock.dayCount);
            Assert.Equal(DayOfWeek.Monday, Clock.DayOfWeek);
            // The blackboard holds the weekday as its English name, matching the "en" locale set
            // by EngineTest.
            Assert.Equal("Monday", Global.Blackboard.GetValue("DayOfWeek"));
        }

        [Fact]
        public void DayEnd_WarnsThenSleepsIntoTheNextMorningAndSaves()
        {
            BootStart();
            StartNewGame();
            int sleeps = 0, newDays = 0;
            string warned = null;
            // Counters for the sleep and new-day events; each is expected to fire exactly once.
            Assets.Get<GameEvent>("SleepEnded").AddListener(() => sleeps++);
            Assets.Get<GameEvent>("TransitionedToNewDay").AddListener(() => newDays++);
            // Only the title of each posted message is kept.
            Action<int, string, string, float> onMessage = (_, title, _, _) => warned = title;
            // Removed in the finally block so this handler does not outlive the test.
            Messages.MessagePosted += onMessage;
            try
            {
                // Sixteen minutes before nine; the 30 seconds that follow take in the warning, the
                // sleep and the next morning.
                Clock.SetTime(20, 44);
                var shown = RunScript("wait 30", "screen");
                Assert.Equal("Getting sleepy", warned);
                Assert.Equal("PlayerCamper", Levels.CurrentLevelName);
                Assert.Equal(1, Clock.dayCount);
                // 7 * 60 means the next morning starts at 07:00 on day 1.
                Assert.Equal(7 * 60, Clock.GetTotalMinutes());
                Assert.Equal((1, 1), (sleeps, newDays));
                // The game speed is back to normal after the sleep.
                Assert.Equal(1f, Time.timeScale);
                Assert.Contains("Bed: sprite Bed", shown);
                // Sleeping saves into the per-test folder named by QUATABEX_DATA.
                Assert.True(File.Exists(System.IO.Path.Combine(SaveFolder, "SaveGame.json")));
                // The camper's script waits for the dialogue still running
                Assert.DoesNotContain("Exception", Output.ToString());
            }
            finally { Messages.MessagePosted -= onMessage; }
        }

        [Fact]
        public void DayEnd_ThreeDaysLaterSkipsAhead()
        {
            BootStart();
            StartNewGame();
            // Setting the flag turns the next sleep into a three-day skip.
            Global.Show3DaysLater = true;
            var threeDaysLater = GameObject.Find("HUD").transform.Find("SleepMessages/ThreeDaysLater").gameObject;
            // One minute before nine; after 6 seconds the ThreeDaysLater message is active.
            Clock.SetTime(20, 59);
            RunScript("wait 6");
            Assert.True(threeDaysLater.activeSelf);
            RunScript("wait 20");
            // Day 3, counted from Sunday, is Wednesday, and the flag is cleared once it has been
            // used.
            Assert.Equal(3, Clock.dayCount);
            Assert.Equal(DayOfWeek.Wednesday, Clock.DayOfWeek);
            Assert.False(Global.Show3DaysLater);
        }

        [Fact]
        public void Bed_EndsTheDayBeforeNine()
        {
            BootStart();
            StartNewGame();
            // The new game's running dialogue is stopped before the clock is set.
            DialogueUtils.StopDialogue();
            Clock.SetTime(20, 30);
            // Half an hour before nine, so the bed, not the clock, ends the day.
            EnterLevel("PlayerCamper@Bed");
            DialogueUtils.StopDialogue();
            // The stick turns the player at (2, 1) to face up toward the bed before the south
            // button uses it.
            Stand(2, 1, "up");
            RunScript("tap <Gamepad>/buttonSouth", "wait 1");
            // While the bed's sleep is under way, a further TransitionToNextDay call is expected
            // to return false.
            Assert.False(SingletonFindableMonobehavior<DailyLoopHandler>.Instance.TransitionToNextDay());
            RunScript("wait 10");
            // Ten seconds later it is the next morning: day 1, hour 7, back in the camper, with a
            // save written.
            Assert.Equal((1, 7), (Clock.dayCount, Clock.GetClockHours()));
            Assert.Equal("PlayerCamper", Levels.CurrentLevelName);
            Assert.True(File.Exists(System.IO.Path.Combine(SaveFolder, "SaveGame.json")));
        }

        [Fact]
        public void SaveThenLoad_RestoresTheDayTheTimeAndTheObjects()
        {
            BootStart();
            StartNewGame();
            // Day 4, counted from Sunday as day 0, is Thursday, the weekday checked on the HUD
            // after loading.
            Clock.dayCount = 4;
            Clock.SetTime(18, 30);
            (Money.Value, Points.Value) = (100, 20);
            // Unlocking deal 1 with "Fisher" is checked after loading through the perk it unlocks.
            TradeDealsUtils.UnlockTradeDeal("Fisher", 1);
            // A moved object checks that object positions are saved with the level.
            GameObject.Find("Signpost").transform.position = new Vector3(5, 6, 0);
            // The save task is expected to return 0.
            Assert.Equal(0, Assets.Persistence.SaveJsonData().Result);

            // Tearing down the engine and booting again acts as a relaunch that reads the save
            // back.
            EngineLoop.Reset();
            BootStart();
            // Continue from the menu, then 2 seconds for the level to load.
            var shown = RunScript("wait 0.5", "tap <Keyboard>/space", "click ContinueButton", "wait 2", "screen");
            Assert.Equal(OutsideShopLevel, Levels.CurrentLevelName);
            Assert.Equal(4, Clock.dayCount);
            // The loaded time may differ by up to two minutes from 18:30.
            Assert.InRange(Clock.GetTotalMinutes(), 18 * 60 + 30 - 2, 18 * 60 + 30 + 2);
            Assert.Equal(new Vector3(5, 6, 0), GameObject.Find("Signpost").transform.position);
            Assert.Equal((100, 20), (Money.Value, Points.Value));
            Assert.True(GlobalDataManager.Instance.TradePerks["The catch of the day at cost"].unlocked);
            Assert.Contains("HUD/ClockAndMoney/DayOfWeek: text \"Thursday\"", shown);
        }

        [Fact]
        public void SecondSave_KeepsABackupOfTheFirst()
        {
            BootStart();
            StartNewGame();
            Clock.SetTime(18, 0);
            // The two saves are an hour apart, so their files differ.
            Assets.Persistence.SaveJsonData().Wait();
            var first = File.ReadAllText(System.IO.Path.Combine(SaveFolder, "SaveGame.json"));
            Clock.SetTime(19, 0);
            Assets.Persistence.SaveJsonData().Wait();
            // The second save keeps the first file's exact text as BackupSaveGame.json.
            Assert.Equal(first, File.ReadAllText(System.IO.Path.Combine(SaveFolder, "BackupSaveGame.json")));
        }

        [Fact]
        public void Continue_WithoutASave_StaysInTheMenu()
        {
            BootStart();
            // The save folder is new for each test, so no SaveGame.json exists.
            RunScript("wait 0.5", "tap <Keyboard>/space", "click ContinueButton", "wait 1");
            // A missing save is reported in the console output, and the menu stays.
            Assert.Contains("SaveFile not Found: SaveGame.json", Output.ToString());
            Assert.Equal("MainMenu", Levels.CurrentLevelName);
        }

        [Fact]
        public void DemoNewGame_StartsAtTheDemoEntryWithTheTutorialStage()
        {
            BootStart();
            RunScript("wait 0.5");
            // The demo flag has to be set before New Game is clicked.
            Global.isDemo = true;
            StartNewGame();
            Assert.Equal("Demo", Levels.CurrentLevelEntry);
            // The demo entry places the player at (0, -2), sets the tutorial quest to stage 10,
            // and skips the intro.
            Assert.Equal(new Vector3(0, -2, 0), PlayerController.Instance.transform.position);
            Assert.Equal(10, Assets.Quests.GetQuestStage("M1_MQTutorial1"));
            Assert.False(SingletonFindableMonobehavior<CutsceneManager>.Instance.intro);
        }

        [Fact]
        public void Pause_OpensAndClosesWithEscape()
        {
            BootStart();
            StartNewGame();
            // Escape pauses both the game state and the clock.
            var open = RunScript("tap <Keyboard>/escape", "screen");
            Assert.Contains("HUD/PauseMenu/PauseTitle: text \"Paused\"", open);
            Assert.Equal(GameState.Paused, GameStateManager.GameState);
            // rawClockTime must not move during 2 seconds of pause, and must move once escape
            // closes the menu.
            float paused = Clock.rawClockTime;
            RunScript("wait 2");
            Assert.Equal(paused, Clock.rawClockTime);
            var closed = RunScript("tap <Keyboard>/escape", "wait 2", "screen");
            Assert.DoesNotContain("PauseMenu", closed);
            Assert.Equal(GameState.Default, GameStateManager.GameState);
            Assert.True(Clock.rawClockTime > paused);
        }

        [Fact]
        public void PauseMenu_LeadsBackToTheMainMenu_AndANewGameStartsEmptyHanded()
        {
            BootStart();
            StartNewGame();
            // The inventory is taken before leaving, so the same object is checked after the new
            // game.
            var inventory = PlayerController.Instance.InventoryHolder.Inventory;
            inventory.Add(new ItemStack(Assets.Apples, 3));
            Money.Value = 100;
            // Main menu from pause passes through EmptyScene first, then reaches MainMenu within
            // about 3 more seconds.
            var shown = RunScript("tap <Keyboard>/escape", "click MainMenuButton", "wait 1", "screen");
            Assert.Equal("EmptyScene", Levels.CurrentLevelName);
            shown = RunScript("wait 3", "screen");
            Assert.Equal("MainMenu", Levels.CurrentLevelName);
            Assert.Contains("MainMenuCanvas/PressAnyKey", shown);
            // No dialogue or belonging panel is carried into the menu.
            Assert.DoesNotContain("Dialogue", shown);
            Assert.DoesNotContain("BelongingPanel", shown);
            // The clock stands still while the menu is up.
            int inMenu = Clock.GetTotalMinutes();
            RunScript("wait 10");
            Assert.Equal(inMenu, Clock.GetTotalMinutes());
            // Going back to the menu writes no save.
            Assert.False(File.Exists(System.IO.Path.Combine(SaveFolder, "SaveGame.json")));
            StartNewGame();
            // A new game starts with no apples, no money and its opening cutscene.
            Assert.Equal(0, inventory.GetItemCount(Assets.Apples));
            Assert.Equal(0, Money.Value);
            Assert.True(SingletonFindableMonobehavior<CutsceneManager>.Instance.CutsceneIsPlaying());
        }

        [Fact]
        public void PauseMenu_LeftForTheMainMenu_OpensOnTheFirstEscapeOfTheNextGame()
        {
            BootStart();
            StartNewGame();
            // Four seconds cover the way through EmptyScene to the menu before the next game
            // starts.
            RunScript("tap <Keyboard>/escape", "click MainMenuButton", "wait 4");
            StartNewGame();
            Assert.Contains("HUD/PauseMenu/PauseTitle: text \"Paused\"", RunScript("tap <Keyboard>/escape", "screen"));
        }

        [Fact]
        public void ModalWindow_PausesAndConfirms()
        {
            BootStart();
            StartNewGame();
            bool confirmed = false;
            // Only a confirm action is passed, and no cancel label shows; the open window pauses
            // both the clock and the game state.
            SingletonFindableMonobehavior<ModalWindow>.Instance.Show("Order", null, "Buy 5 crates?", ModalWindowLayout.Vertical, () => confirmed = true);
            var shown = RunScript("screen");
            Assert.Contains("HUD/ModalWindow/ModalBox/Vertical/VerticalText: text \"Buy 5 crates?\"", shown);
            Assert.DoesNotContain("CancelLabel", shown);
            Assert.True(Clock.IsPaused);
            Assert.Equal(GameState.Paused, GameStateManager.GameState);
            // Confirming runs the action and lifts both pauses.
            RunScript("click ModalConfirm");
            Assert.True(confirmed);
            Assert.False(Clock.IsPaused);
            Assert.Equal(GameState.Default, GameStateManager.GameState);
        }
    }
}
