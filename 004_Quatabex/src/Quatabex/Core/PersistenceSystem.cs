/*
 * Coordinates saving and loading as a shared ScriptableObject asset. Saving has each live
 * persistent object in the scene collection and the player persist, lets each registered ISavable
 * fill one SaveData, backs up the old file and writes the JSON. Loading reads JSON from disk or a
 * packaged TextAsset. It then unloads the level on the bound runner's coroutine, gives the data to
 * every savable and switches to the saved level. It also spawns and re-creates dynamic prefabs
 * through Addressables and PersistentObjectsDB. BindRunner must be called before any load.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Quatabex.Core;
using System.Threading.Tasks;
using System.Collections;
using ScriptableObjectArchitecture;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;
using Sirenix.Utilities;
using Quatabex.Utility;

namespace Quatabex.Core
{
    [CreateAssetMenu(fileName = "New Persistence System", menuName = "Quatabex/Systems/Persistence System")]
    public class PersistenceSystem : ScriptableObject
    {
        [Header("Settings")]
        [Header("References")]
        [SerializeField] private StringVariable currentLevelNameVar;

        /// <summary>
        /// Scene objects that persist themselves; entries whose objects were destroyed are pruned
        /// while saving.
        /// </summary>
        [SerializeField] private PersistentObjectCollection persistentObjectsInSceneCollection;

        /// <summary>
        /// Used to set the demo's starting quest stage and to resume the tracked quest after a
        /// load.
        /// </summary>
        [SerializeField] private QuestSystem questSystem;

        /// <summary>
        /// Savables are populated, reset and loaded in registration order, and stay registered
        /// until they unregister.
        /// </summary>
        private readonly List<ISavable> _savables = new();
        /// <summary>
        /// A ScriptableObject cannot run coroutines, so every load coroutine is started on this
        /// MonoBehaviour.
        /// </summary>
        private PersistenceRunner _persistenceRunner;

        public void BindRunner(PersistenceRunner persistenceRunner)
        {
            _persistenceRunner = persistenceRunner;
        }


        /// <summary>
        /// A duplicate registration is logged and ignored, so each savable is called at most once
        /// per pass.
        /// </summary>
        public void RegisterSavable(ISavable savable)
        {
            if (_savables.Contains(savable))
            {
                Debug.LogError($"[{nameof(PersistenceSystem)}]: Savable is already registered: {savable}.", this);
                return;
            }

            _savables.Add(savable);
        }

        /// <summary>
        /// Unregistering an unknown savable is logged and has no other effect.
        /// </summary>
        public void UnregisterSavable(ISavable savable)
        {
            if (!_savables.Contains(savable))
            {
                Debug.LogError($"[{nameof(PersistenceSystem)}]: Could not find savable to unregister: {savable}.", this);
                return;
            }

            _savables.Remove(savable);
        }

        // Arbitrary save data types (like customized structs) are not supported.
        // This is usually a problem for first-party types that you don’t have the source code for,
        // but fortunately those types tend to be PODs or at least JSON-compatible. (https://github.com/JamesNK/Newtonsoft.Json/issues/2340#issuecomment-1115002715)
        public async Task<int> SaveJsonData()
        {
            //new save - perform the save operations
            SaveData saveData = new()
            {
                levelToLoadPath = currentLevelNameVar.Value
            };

            // Iterates backwards so RemoveAt does not shift unvisited entries; the == null check
            // is also true for destroyed Unity objects.
            for (int i = persistentObjectsInSceneCollection.Count - 1; i >= 0; i--)
            {
                if(persistentObjectsInSceneCollection[i] == null) { persistentObjectsInSceneCollection.RemoveAt(i); continue; }
                persistentObjectsInSceneCollection[i].Persist();
            }
            // need to update in case they're loaded in later
            PlayerController.Instance.GetComponent<PlayerPersistence>().UpdatePersistentData();

            for (int i = 0; i < _savables.Count; i++)
            {
                _savables[i].PopulateSaveData(saveData);
            }

            // backup first
            if (!SingletonFindableMonobehavior<GlobalDataManager>.Instance.SaveFileName.IsNullOrWhitespace() && FileManager.FileExists(SingletonFindableMonobehavior<GlobalDataManager>.Instance.SaveFileName))
            {
                // Copies the current file to the same name prefixed with Backup before it is
                // overwritten.
                FileManager.CopyFile(SingletonFindableMonobehavior<GlobalDataManager>.Instance.SaveFileName ,"Backup" + SingletonFindableMonobehavior<GlobalDataManager>.Instance.SaveFileName);
            }

            // Returns 0 on success, or -1 when no file name is set or the write fails. The method
            // contains no await, so the whole save runs synchronously.
            if (!SingletonFindableMonobehavior<GlobalDataManager>.Instance.SaveFileName.IsNullOrWhitespace() && FileManager.WriteToFile(SingletonFindableMonobehavior<GlobalDataManager>.Instance.SaveFileName, saveData.ToJson()))
            {
                Debug.Log("[PersistenceSystem] SaveGame successfully saved to: " + SingletonFindableMonobehavior<GlobalDataManager>.Instance.SaveFileName);
                return 0;
            }
            else
            {
                Debug.Log("SaveGame failed: no slots available or system failure (" + SingletonFindableMonobehavior<GlobalDataManager>.Instance.SaveFileName+ ")");
                return -1;
            }
        }

        public void DeleteSaveFile()
        {
            FileManager.DeleteFile(SingletonFindableMonobehavior<GlobalDataManager>.Instance.SaveFileName);
        }

        public void LoadNewGame()
        {
            // Without a bound runner the request is logged and dropped, since there is nothing to
            // start the coroutine on.
            if (!_persistenceRunner)
            {
                Debug.LogError($"[{nameof(PersistenceSystem)}]: Persistence System has not been bound to a {nameof(PersistenceRunner)}. Add it to the scene to be able to Load a New Game.", this);
                return;
            }

            _persistenceRunner.StartCoroutine(LoadNewGameCoroutine());
        }

        private IEnumerator LoadNewGameCoroutine()
        {
            // The current level is unloaded before any savable resets its data.
            yield return SingletonFindableMonobehavior<LevelManager>.Instance.UnloadCurrentLevelCoroutine();
            Debug.Log($"POPO newgame savables");
            for (int i = 0; i < _savables.Count; i++)
            {
                _savables[i].InitializeNewGameData();
            }
            // In the demo, the tutorial quest is set to stage 10, the intro is switched off and
            // the demo entry of the outside shop scene is loaded. Otherwise the scene is entered
            // with the "@NO_ENTRY" suffix.
            if(SingletonFindableMonobehavior<GlobalDataManager>.Instance.isDemo){
                questSystem.SetQuestStage("M1_MQTutorial1", 10);
                SingletonFindableMonobehavior<CutsceneManager>.Instance.intro = false;
                yield return SingletonFindableMonobehavior<LevelManager>.Instance.SwitchToLevelCoroutine("OutsideShopScene@Demo");
            } else {
                yield return SingletonFindableMonobehavior<LevelManager>.Instance.SwitchToLevelCoroutine("OutsideShopScene@NO_ENTRY");
            }
        }

        public void LoadSaveFile(string saveFileName)
        {
            if (!_persistenceRunner)
            {
                Debug.LogError($"[{nameof(PersistenceSystem)}]: Persistence System has not been bound to a {nameof(PersistenceRunner)}. Add it to the scene to be able to Load a Save File.", this);
                return;
            }

            // A missing file is only logged; nothing is unloaded and no coroutine starts.
            if (FileManager.FileExists(saveFileName))
            {
                string json ="";
                Debug.Log("Loading: " + saveFileName);
                FileManager.LoadFromFile(saveFileName, out string loadJson);
                json = loadJson;
                _persistenceRunner.StartCoroutine(LoadSaveFileCoroutine(json));
            }
            else
            {
                Debug.Log("[PersistenceSystem]SaveFile not Found: " +saveFileName + ". Load not Completed");
            }
        }

        public void LoadPackagedSaveFile(TextAsset packagedSaveFile)
        {
            if (!_persistenceRunner)
            {
                Debug.LogError($"[{nameof(PersistenceSystem)}]: Persistence System has not been bound to a {nameof(PersistenceRunner)}. Add it to the scene to be able to Load a Save File.", this);
                return;
            }
            
            Debug.Log("Loading: " + packagedSaveFile.name);
            string json = "";
            // Reads the JSON text of a TextAsset shipped with the build, then follows the same
            // load path as a file on disk.
            FileManager.LoadFromPackagedFile(packagedSaveFile, out string loadJson);
            json = loadJson;
            _persistenceRunner.StartCoroutine(LoadSaveFileCoroutine(json));   
        }

        private IEnumerator LoadSaveFileCoroutine(string json)
        {
            // Empty JSON skips the whole load and leaves the current level in place.
            if (json != "")
            {
                yield return SingletonFindableMonobehavior<LevelManager>.Instance.UnloadCurrentLevelCoroutine();
                
                SaveData saveData = new();
                saveData.LoadFromJson(json);
                Debug.Log($"POPO loadgame savables : {_savables}");
                for (int i = 0; i < _savables.Count; i++)
                {
                    _savables[i].LoadFromSaveData(saveData);
                }
                SingletonFindableMonobehavior<ClockManager>.Instance.SetNewDayMultiplier();
                // Enters the saved level path with "@NO_ENTRY" appended, after every savable has
                // loaded.
                yield return SingletonFindableMonobehavior<LevelManager>.Instance.SwitchToLevelCoroutine(saveData.levelToLoadPath + "@NO_ENTRY");
                // Quest tracking is re-applied only after the level switch finishes, and only if a
                // tracked quest was restored.
                if (questSystem.trackedQuest != null) SingletonFindableMonobehavior<Quatabex.UI.QuestObjectiveNotificationUI>.Instance.TrackQuest(questSystem.trackedQuest);
                Debug.Log("Load Completed");
            }
        }

        // Dynamic Task instantiation of savables instantiated with Addressables.
        // in case the object wasn't made by a markerspawner

        // Because addresses are unique, we use them to find persistent prefab. Checks all locators for id.
        private bool AddressExists(string address)
        {
            // Checks each Addressables resource locator for a GameObject at this address and stops
            // at the first match.
            foreach (var locator in Addressables.ResourceLocators)
            {
                if (locator.Locate(address, typeof(GameObject), out var locs))
                {
                    return true; // Address matches Persistent Data Prefab Address
                }
            }
            return false;
        }

        /// <summary>
        /// Rebuilds a dynamic object from its saved record. The prefab at the saved address is
        /// loaded synchronously with WaitForCompletion and instantiated at the saved position with
        /// only a Z rotation. Example: position (3, 1) with zRotation 90 spawns at (3, 1, 0),
        /// turned 90 degrees about Z. An unknown address logs an error and spawns nothing.
        /// </summary>
        public void ReInstantiateAsync(Guid guid)
        {
            PersistentObjectData data = PersistentObjectsDB.GetPersistentData(guid);
            GameObject prefab = null;
            if (AddressExists(data.prefabAddress))
            {
                prefab = Addressables.LoadAssetAsync<GameObject>(data.prefabAddress).WaitForCompletion();
            }
            else
            {
                Debug.LogError("Failed to load " + data.prefabAddress);
                return;
            }

            // instantiate class depends on prefab's class
            GameObject go = UnityEngine.Object.Instantiate(prefab, data.position
                , Quaternion.Euler(0, 0, data.zRotation));
            PersistentObject persistentObject = go.GetComponent<PersistentObject>();
            // Forces the saved GUID onto the new instance so it carries the GUID its record is
            // stored under.
            persistentObject.GetComponent<GuidComponent>().AssignForcedGuid(guid);

            persistentObject.IsDynamic = true;
            persistentObject.PrefabAddress = data.prefabAddress;


            // A failed load is logged, but the spawned object is kept.
            if (!persistentObject.TryLoadPersistentData())
            {
                Debug.LogError($"Persistent Object not re-instantiated correctly: {persistentObject.gameObject}", persistentObject);
            }
        }

        // if Dynamic (already added to PersistentObjectsDB) is Destroyed, unadd Id from Dynamic objects HashSet, so next time doesn't get created
        public AsyncOperationHandle<GameObject> InstantiateAsync(string prefabAddress, Vector3 position, Quaternion rotation, Action<GameObject> objectInitialization = null)
        {
            // Spawns the prefab in world space with no parent and returns the handle at once. When
            // loading completes, the object is activated and its GUID is added to the current
            // level's dynamic objects. The caller's initializer runs next, and only then is the
            // object persisted, so the first record includes the initializer's changes. A prefab
            // without PersistentObject logs an error and stays unregistered.
            AsyncOperationHandle<GameObject> handler = Addressables.InstantiateAsync(prefabAddress, position, rotation, null, true);
            handler.Completed += (op) =>
            {
                GameObject go = op.Result;
                go.SetActive(true);

                var pog = go.GetComponent<PersistentObject>();
                if (!pog)
                {
                    Debug.LogError($"[{nameof(PersistenceSystem)}]: Could not find PersistentObject component in prefab at address: {prefabAddress}");
                    return;
                }
                pog.IsDynamic = true;
                pog.PrefabAddress = prefabAddress;
                    
                PersistentObjectsDB.AddDynamicObjectToLevel(pog.GuidComponent.GetGuid(), currentLevelNameVar.Value);
                objectInitialization?.Invoke(go);

                pog.Persist();
            };
            return handler;
        }

    }
}
