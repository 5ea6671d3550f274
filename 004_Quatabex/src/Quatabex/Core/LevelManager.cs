using System.Collections;
using DG.Tweening;
using Quatabex.UI;
using Quatabex.Utility;
using ScriptableObjectArchitecture;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Quatabex.Core
{
    /// <summary>
    /// Loads the levels (scenes) next to the persistent game scene, one at a time. A level is addressed by a path
    /// "SceneName@EntryName": the scene is loaded additively, the previous level unloaded, and the player placed at
    /// the GameObject named after the entry in the new level ("NO_ENTRY" leaves the player where it is).
    /// </summary>
    public class LevelManager : SingletonFindableMonobehavior<LevelManager>
    {
        public const char EntrySeparator = '@';
        public const string NoEntry = "NO_ENTRY";
        public const string CamperLevel = "PlayerCamper";

        [Header("Settings")]
        [Tooltip("The level loaded when the game starts. Empty: none.")]
        [SerializeField] private string startLevel = "MainMenu";
        [SerializeField] private string mainMenuLevel = "MainMenu";
        [Tooltip("The empty scene passed through on the way back to the main menu.")]
        [SerializeField] private string emptyLevel = "EmptyScene";
        [SerializeField] private float fadeDuration = 0.5f;

        [Header("Asset References")]
        [Tooltip("Shared with the persistence system and the map: the name of the current level.")]
        [SerializeField] private StringVariable currentLevelNameVar;
        [Tooltip("Brings back the objects spawned at runtime in a level (crates, placed placeables...) when it loads.")]
        [SerializeField] private PersistenceSystem persistenceSystem;

        private bool _switching;

        public string CurrentLevelName { get; private set; } = "";
        public string CurrentLevelEntry { get; private set; } = "";
        public bool IsSwitching => _switching;

        private void Start()
        {
            if (!string.IsNullOrEmpty(startLevel) && string.IsNullOrEmpty(CurrentLevelName) && !_switching)
            {
                StartCoroutine(SwitchToLevelCoroutine(startLevel));
            }
        }

        /// <summary>Fades out, switches to the level at the given path, fades back in.</summary>
        public void SwitchToLevel(string levelPath)
        {
            if (_switching)
            {
                Debug.LogWarning($"[{nameof(LevelManager)}] Already switching level, ignoring switch to {levelPath}.");
                return;
            }

            StartCoroutine(SwitchToLevelWithFadeCoroutine(levelPath));
        }

        /// <summary>Leaves the game for the main menu, through the empty scene (its script calls
        /// <see cref="ContinueUnloadingToMainMenu"/>).</summary>
        public void ReturnToMainMenu()
        {
            if (_switching)
            {
                return;
            }

            StartCoroutine(ReturnToMainMenuCoroutine());
        }

        public IEnumerator ContinueUnloadingToMainMenu()
        {
            // Runs on this manager: the caller lives in the empty scene, which is unloaded on the way
            yield return StartCoroutine(ContinueToMainMenuCoroutine());
        }

        /// <summary>
        /// Switches to the level at the given path, without fading: unloads the current level, loads the new one
        /// and places the player at its entry.
        /// </summary>
        public IEnumerator SwitchToLevelCoroutine(string levelPath)
        {
            SplitLevelPath(levelPath, out string levelName, out string entryName);
            if (string.IsNullOrEmpty(levelName))
            {
                Debug.LogError($"[{nameof(LevelManager)}] Invalid level path: \"{levelPath}\".");
                yield break;
            }

            _switching = true;
            var transitionManager = SingletonFindableMonobehavior<TransitionManager>.Instance;
            bool wasInTransition = transitionManager && transitionManager.inLevelTransition;
            if (transitionManager) transitionManager.inLevelTransition = true;

            Scene current = SceneManager.GetSceneByName(levelName);
            if (levelName == CurrentLevelName && current.IsValid() && current.isLoaded)
            {
                // Same level: only move to the other entry
                CurrentLevelEntry = entryName;
                PlacePlayerAtEntry(current, entryName);
            }
            else
            {
                string previousLevel = CurrentLevelName;
                yield return UnloadCurrentLevelCoroutine();

                // Known before the level wakes up, so its objects can read where they are
                SetCurrentLevel(levelName, entryName);
                AsyncOperation loading = SceneManager.LoadSceneAsync(levelName, LoadSceneMode.Additive);
                if (loading != null)
                {
                    yield return loading;
                }

                Scene scene = SceneManager.GetSceneByName(levelName);
                if (!scene.IsValid() || !scene.isLoaded)
                {
                    Debug.LogError($"[{nameof(LevelManager)}] Could not load level \"{levelName}\".");
                    SetCurrentLevel("", "");
                }
                else
                {
                    SceneManager.SetActiveScene(scene);
                    if (persistenceSystem)
                    {
                        // The objects spawned at runtime in the level, which its scene does not hold
                        foreach (System.Guid guid in PersistentObjectsDB.GetDynamicObjectsInLevel(levelName))
                        {
                            persistenceSystem.ReInstantiateAsync(guid);
                        }
                    }
                    PlacePlayerAtEntry(scene, entryName);

                    // The clock stands still in the camper (ClockManager.SetTimeMultiplier): stepping out of it sets
                    // the day's time running again.
                    var clock = SingletonFindableMonobehavior<ClockManager>.Instance;
                    if (previousLevel == CamperLevel && levelName != mainMenuLevel && levelName != emptyLevel && clock)
                    {
                        clock.Resume();
                    }
                }
            }

            if (transitionManager) transitionManager.inLevelTransition = wasInTransition;
            _switching = false;
        }

        public IEnumerator UnloadCurrentLevelCoroutine()
        {
            if (string.IsNullOrEmpty(CurrentLevelName))
            {
                yield break;
            }

            Scene scene = SceneManager.GetSceneByName(CurrentLevelName);
            SetCurrentLevel("", "");
            if (scene.IsValid() && scene.isLoaded)
            {
                AsyncOperation unloading = SceneManager.UnloadSceneAsync(scene);
                if (unloading != null)
                {
                    yield return unloading;
                }
            }

            // Let the destroyed level's objects go before the next one comes
            yield return null;
        }

        private IEnumerator SwitchToLevelWithFadeCoroutine(string levelPath)
        {
            var transitionManager = SingletonFindableMonobehavior<TransitionManager>.Instance;
            if (transitionManager)
            {
                transitionManager.inLevelTransition = true;
                yield return transitionManager.DoFade(FadeType.Out, fadeDuration, true, Ease.Linear);
            }

            yield return SwitchToLevelCoroutine(levelPath);

            if (transitionManager)
            {
                yield return transitionManager.DoFade(FadeType.In, fadeDuration, true, Ease.Linear);
                transitionManager.inLevelTransition = false;
            }
        }

        private IEnumerator ReturnToMainMenuCoroutine()
        {
            // No game runs on in the menu: the clock stands still (a received clock starts it again), and the
            // dialogue, the cutscene and the belonging panel end
            var clock = SingletonFindableMonobehavior<ClockManager>.Instance;
            if (clock) clock.DisableTimeProgression();
            if (DialogueUtils.IsDialogueRunning()) DialogueUtils.StopDialogue();
            var cutscenes = SingletonFindableMonobehavior<CutsceneManager>.Instance;
            if (cutscenes && cutscenes.currentCutscene) cutscenes.currentCutscene.EndCutscene();
            var belongingUnlock = SingletonFindableMonobehavior<BelongingUnlockUI>.Instance;
            if (belongingUnlock) belongingUnlock.Close();

            var transitionManager = SingletonFindableMonobehavior<TransitionManager>.Instance;
            if (transitionManager)
            {
                transitionManager.inLevelTransition = true;
                yield return transitionManager.DoFade(FadeType.Out, fadeDuration, true, Ease.Linear);
            }

            yield return SwitchToLevelCoroutine(emptyLevel + EntrySeparator + NoEntry);
        }

        private IEnumerator ContinueToMainMenuCoroutine()
        {
            Time.timeScale = 1f;
            GameStateManager.SetGameState(GameState.Default);
            yield return SwitchToLevelCoroutine(mainMenuLevel + EntrySeparator + NoEntry);

            var transitionManager = SingletonFindableMonobehavior<TransitionManager>.Instance;
            if (transitionManager)
            {
                yield return transitionManager.DoFade(FadeType.In, fadeDuration, true, Ease.Linear);
                transitionManager.inLevelTransition = false;
            }
        }

        private void SetCurrentLevel(string levelName, string entryName)
        {
            CurrentLevelName = levelName;
            CurrentLevelEntry = entryName;
            if (currentLevelNameVar)
            {
                currentLevelNameVar.Value = levelName;
            }
        }

        private static void SplitLevelPath(string levelPath, out string levelName, out string entryName)
        {
            levelPath = (levelPath ?? "").Trim();
            int separator = levelPath.IndexOf(EntrySeparator);
            if (separator < 0)
            {
                levelName = levelPath;
                entryName = NoEntry;
                return;
            }

            levelName = levelPath.Substring(0, separator).Trim();
            entryName = levelPath.Substring(separator + 1).Trim();
            if (entryName.Length == 0)
            {
                entryName = NoEntry;
            }
        }

        private static void PlacePlayerAtEntry(Scene scene, string entryName)
        {
            if (entryName == NoEntry)
            {
                return;
            }

            Transform entry = FindEntry(scene, entryName);
            if (!entry)
            {
                Debug.LogWarning($"[{nameof(LevelManager)}] Level \"{scene.name}\" has no entry named \"{entryName}\".");
                return;
            }

            PlayerController player = PlayerController.Instance;
            if (!player)
            {
                return;
            }

            Vector3 position = entry.position;
            position.z = player.transform.position.z;
            player.transform.position = position;
        }

        private static Transform FindEntry(Scene scene, string entryName)
        {
            foreach (GameObject root in scene.GetRootGameObjects())
            {
                foreach (Transform t in root.GetComponentsInChildren<Transform>(true))
                {
                    if (t.name == entryName)
                    {
                        return t;
                    }
                }
            }

            return null;
        }
    }
}
