using System;
using System.IO;
using System.Reflection;
using Quatabex.Core;
using Quatabex.Utility;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.Localization.Settings;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Quatabex.Tests
{
    /// <summary>Each test starts from an empty engine and its own save folder, and can read what the game printed.</summary>
    public abstract class EngineTest : IDisposable
    {
        readonly TextWriter _console = Console.Out;
        protected readonly StringWriter Output = new();
        protected readonly string SaveFolder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "quatabex-tests-" + Guid.NewGuid().ToString("N"));

        protected EngineTest()
        {
            EngineLoop.Reset();
            InputFeed.Reset();
            DG.Tweening.DOTween.KillAll();
            GameStateManager.SetGameState(GameState.Default);
            LocalizationSettings.SelectedLocale = LocalizationSettings.AvailableLocales.GetLocale("en");
            SplashPlayed(true);
            ForgetSingletonAssets();
            Environment.SetEnvironmentVariable("QUATABEX_DATA", SaveFolder);
            Console.SetOut(Output);
        }

        public void Dispose()
        {
            Console.SetOut(_console);
            EngineLoop.Reset();
            if (Directory.Exists(SaveFolder)) Directory.Delete(SaveFolder, true);
        }

        /// <summary>Settings and databases are loaded once a run by address; each test boots its own.</summary>
        protected static void ForgetSingletonAssets()
        {
            foreach (var type in typeof(GlobalDataManager).Assembly.GetTypes())
                if (type.BaseType is { IsGenericType: true } b && b.GetGenericTypeDefinition() == typeof(SingletonScriptableObject<>))
                    b.GetField("_instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
        }

        /// <summary>The splash plays once a run; tests choose whether this run has seen it.</summary>
        protected static void SplashPlayed(bool played)
            => typeof(SplashScreenPlayer).GetField("splashPlayed", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, played);

        /// <summary>Boots the start (its assets, scenes and first scene) as `dotnet run --project start` does.</summary>
        protected static void BootStart() => Start.Program.Boot();

        /// <summary>Runs an input script through the start and returns what it printed.</summary>
        protected string RunScript(params string[] lines)
        {
            var printed = new StringWriter();
            Start.Program.Run(new StringReader(string.Join("\n", lines)), printed);
            return printed.ToString();
        }

        /// <summary>From the main menu, as a player: any key, then New Game.</summary>
        protected string StartNewGame() => RunScript("wait 0.5", "tap <Keyboard>/space", "click NewGameButton", "wait 1");

        /// <summary>Puts the player at (x, y) and turns it with the stick, so it points just in front of itself.</summary>
        protected string Stand(float x, float y, string stick)
        {
            PlayerController.Instance.transform.position = new Vector3(x, y, 0);
            return RunScript($"tap <Gamepad>/leftStick/{stick}", "wait 0.2");
        }

        /// <summary>Reads the running dialogue to its end (an NPC's menu after it too), taking the first option of each
        /// choice, and confirms each belonging it gives.</summary>
        protected void ReadToEnd()
        {
            for (int i = 0; i < 40 && (DialogueUtils.IsDialogueRunning() || GameStateManager.GameState != GameState.Default
                || SingletonFindableMonobehavior<Quatabex.UI.BelongingUnlockUI>.Instance.unlocking
                || System.Array.Exists(UnityEngine.Object.FindObjectsOfType<NPC>(), npc => npc.InDialogue)); i++)
                RunScript(GameObject.Find("HUD/Dialogue/DialogueContainer/DialogueBox/Options/Option0") ? "tap <Gamepad>/dpad/down" : "wait 0",
                    GameObject.Find("HUD/Dialogue/DialogueContainer/DialogueBox/Options/Option0") ? "tap <Gamepad>/buttonSouth" : "tap <Keyboard>/space",
                    "wait 0.6", "click BelongingConfirm");
        }

        /// <summary>Switches level as the game does (fade, unload, load, entry).</summary>
        protected void EnterLevel(string levelPath)
        {
            SingletonFindableMonobehavior<LevelManager>.Instance.SwitchToLevel(levelPath);
            EngineLoop.Run(2f);
        }

        protected static ClockManager Clock => SingletonFindableMonobehavior<ClockManager>.Instance;

        protected static T Find<T>(string name) => GameObject.Find(name).GetComponent<T>();

        protected static GameObject Make(string name, params Type[] components)
        {
            var go = new GameObject(name);
            foreach (var t in components) go.AddComponent(t);
            return go;
        }
    }
}
