using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Quatabex.Core
{
    /// <summary>
    /// The persisted state of the run's persistent objects, by Guid, and per level the objects spawned at runtime
    /// (dynamic, to re-instantiate) and the scene objects removed during play (static, to destroy again).
    /// Lives for the session; SaveData writes it to and reads it from the save file.
    /// </summary>
    public static class PersistentObjectsDB
    {
        private struct PendingRemoval
        {
            public Guid Guid;
            public string Level;
            public bool IsDynamic;
            public Scene Scene;
            public int Frame;
        }

        private static Dictionary<Guid, PersistentObjectData> _data = new();
        private static Dictionary<string, LevelData> _levels = new();
        private static readonly List<PendingRemoval> Pending = new();

        /// <summary>The player's saved state (see PlayerPersistence).</summary>
        public static PlayerData PlayerData { get; set; }

        /// <summary>Set when a save was loaded: the player goes back to the saved position once.</summary>
        public static bool RestorePlayerPosition { get; set; }

        /// <summary>Raised after a save's data replaced the database.</summary>
        public static event Action Loaded;

        /// <summary>Raised after the database was emptied for a new game.</summary>
        public static event Action Cleared;

        public static PersistentObjectData GetPersistentData(Guid guid)
        {
            CommitPendingRemovals(false);
            return _data.TryGetValue(guid, out PersistentObjectData data) ? data : null;
        }

        public static bool HasPersistentData(Guid guid) => GetPersistentData(guid) != null;

        public static void SetPersistentData(Guid guid, PersistentObjectData data)
        {
            CommitPendingRemovals(false);
            if (data == null)
                _data.Remove(guid);
            else
                _data[guid] = data;
        }

        public static void AddDynamicObjectToLevel(Guid guid, string level)
        {
            CommitPendingRemovals(false);
            GetLevel(level).DynamicObjects.Add(guid);
        }

        /// <summary>Whether the Guid is a dynamic object of some level.</summary>
        public static bool IsDynamicObject(Guid guid) => _levels.Values.Any(l => l.DynamicObjects.Contains(guid));

        /// <summary>The objects spawned at runtime in the level, which are not in its scene and must be re-instantiated.</summary>
        public static IReadOnlyCollection<Guid> GetDynamicObjectsInLevel(string level)
        {
            CommitPendingRemovals(false);
            return _levels.TryGetValue(Key(level), out LevelData levelData)
                ? levelData.DynamicObjects.Where(_data.ContainsKey).ToArray()
                : Array.Empty<Guid>();
        }

        public static void AddDestroyedStaticObject(Guid guid, string level)
        {
            GetLevel(level).DestroyedStaticObjects.Add(guid);
        }

        /// <summary>Whether the scene object was removed during play (Guids are unique, so any level counts).</summary>
        public static bool IsStaticObjectDestroyed(Guid guid, string level)
        {
            CommitPendingRemovals(false);
            if (_levels.TryGetValue(Key(level), out LevelData levelData) && levelData.DestroyedStaticObjects.Contains(guid))
                return true;
            return _levels.Values.Any(l => l.DestroyedStaticObjects.Contains(guid));
        }

        /// <summary>
        /// A persistent object went away. Destroyed during play, it is removed for good (a dynamic object is no longer
        /// re-instantiated, a scene object is destroyed again on load); destroyed with its scene, it is kept. The two
        /// are told apart when its scene unloads (or on the next frame).
        /// </summary>
        public static void NotifyDestroyed(Guid guid, bool isDynamic, string level, Scene scene)
        {
            HookSceneEvents();
            if (!scene.isLoaded)
                return; // the scene is being unloaded
            Pending.Add(new PendingRemoval
            {
                Guid = guid, Level = level, IsDynamic = isDynamic, Scene = scene, Frame = Time.frameCount
            });
        }

        /// <summary>Forgets everything (a new game).</summary>
        public static void Clear()
        {
            Pending.Clear();
            _data = new Dictionary<Guid, PersistentObjectData>();
            _levels = new Dictionary<string, LevelData>();
            PlayerData = null;
            RestorePlayerPosition = false;
            Cleared?.Invoke();
        }

        /// <summary>Copies the database into the save data.</summary>
        public static void WriteTo(SaveData saveData)
        {
            CommitPendingRemovals(true);
            saveData.persistentObjects = new Dictionary<Guid, PersistentObjectData>(_data);
            saveData.levels = _levels.ToDictionary(kv => kv.Key, kv => new LevelData
            {
                DynamicObjects = new HashSet<Guid>(kv.Value.DynamicObjects),
                DestroyedStaticObjects = new HashSet<Guid>(kv.Value.DestroyedStaticObjects)
            });
            saveData.playerData = PlayerData;
        }

        /// <summary>Replaces the database with the save data's.</summary>
        public static void ReadFrom(SaveData saveData)
        {
            Pending.Clear();
            _data = saveData.persistentObjects != null
                ? new Dictionary<Guid, PersistentObjectData>(saveData.persistentObjects.Where(kv => kv.Value != null).ToDictionary(kv => kv.Key, kv => kv.Value))
                : new Dictionary<Guid, PersistentObjectData>();
            _levels = new Dictionary<string, LevelData>();
            if (saveData.levels != null)
            {
                foreach (var kv in saveData.levels)
                {
                    LevelData level = GetLevel(kv.Key);
                    if (kv.Value?.DynamicObjects != null) level.DynamicObjects.UnionWith(kv.Value.DynamicObjects);
                    if (kv.Value?.DestroyedStaticObjects != null) level.DestroyedStaticObjects.UnionWith(kv.Value.DestroyedStaticObjects);
                }
            }
            PlayerData = saveData.playerData;
            RestorePlayerPosition = PlayerData != null;
            Loaded?.Invoke();
        }

        private static string Key(string level) => level ?? "";

        private static LevelData GetLevel(string level)
        {
            if (!_levels.TryGetValue(Key(level), out LevelData levelData))
            {
                levelData = new LevelData { DynamicObjects = new HashSet<Guid>(), DestroyedStaticObjects = new HashSet<Guid>() };
                _levels[Key(level)] = levelData;
            }
            levelData.DynamicObjects ??= new HashSet<Guid>();
            levelData.DestroyedStaticObjects ??= new HashSet<Guid>();
            return levelData;
        }

        private static void CommitPendingRemovals(bool all)
        {
            for (int i = 0; i < Pending.Count; i++)
            {
                PendingRemoval removal = Pending[i];
                if (!all && removal.Frame >= Time.frameCount)
                    continue;

                Pending.RemoveAt(i--);
                if (GuidComponent.Find(removal.Guid))
                    continue; // the Guid lives on in another object
                _data.Remove(removal.Guid);
                if (removal.IsDynamic || IsDynamicObject(removal.Guid))
                {
                    foreach (LevelData level in _levels.Values)
                        level.DynamicObjects.Remove(removal.Guid);
                }
                else
                {
                    AddDestroyedStaticObject(removal.Guid, removal.Level);
                }
            }
        }

        private static void HookSceneEvents()
        {
            SceneManager.sceneUnloaded -= OnSceneUnloaded;
            SceneManager.sceneUnloaded += OnSceneUnloaded;
        }

        // Objects destroyed in earlier frames were destroyed during play; those destroyed now went with their scene.
        private static void OnSceneUnloaded(Scene scene)
        {
            CommitPendingRemovals(false);
            Pending.RemoveAll(p => p.Scene == scene);
        }
    }
}
