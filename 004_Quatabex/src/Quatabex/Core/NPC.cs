/*
 * Finds named characters through a static, case-insensitive registry. NPCs fill the registry when
 * they wake and clear it when destroyed, and a scene search covers NPCs that have never woken.
 * Each NPC exposes its parts, found lazily on itself or on its parent object, and belongs to a
 * scene collection while enabled. The emote player shows an object and plays an animator state by
 * name. The dialogue blackboard entries each set, increment or remove a global key, gated by an
 * optional minimum value and an optional once-per-session flag.
 */
using System;
using System.Collections.Generic;
using Pathfinding;
using Quatabex.Utility;
using ScriptableObjectArchitecture;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Quatabex.Core
{
    /// <summary>
    /// A named character of the world. NPCs register by name so that dialogue scripts, schedules and cutscenes can
    /// find them; the NPC gives access to the character's parts (graphics, thought bubble, inventory, blackboard, path
    /// follower, emote) and tracks whether it is talking and whether its schedule has spawned it.
    /// </summary>
    public class NPC : MonoBehaviour
    {
        /// <summary>
        /// Keyed by npcName, ignoring case; a value may be a destroyed NPC, which Find and Awake
        /// treat as absent.
        /// </summary>
        private static readonly Dictionary<string, NPC> NpcsByName = new Dictionary<string, NPC>(StringComparer.OrdinalIgnoreCase);

        [ExposedScriptableObject]
        [SerializeField] private NPCSettings npcSettings;

        [Header("References")]
        [SerializeField] private HumanCommonGFX humanCommonGfx;
        [SerializeField] private ThoughtBubble thoughtBubble;
        [Tooltip("The object shown and hidden when the NPC enters or leaves the scene; the parent by default.")]
        [SerializeField] private GameObject parentGO;
        [SerializeField] private NPCEmote emote = new NPCEmote();

        [Header("Asset References")]
        [SerializeField] private NPCCollection npcsInSceneCollection;

        [Header("Dialogue")]
        public DialogueBlackboardBehaviours dialogueBlackboardBehaviours = new DialogueBlackboardBehaviours();

        [Header("State")]
        public bool hasSpawned;

        public NPCSettings NpcSettings => npcSettings;
        public NPCEmote Emote => emote;

        /// <summary>Set while the NPC talks with the player; its controller keeps it still meanwhile.</summary>
        public bool InDialogue { get; set; }

        public HumanCommonGFX HumanCommonGfx
        {
            get
            {
                // The reference is searched for under this object first, then under ParentGO, and
                // it is cached once found.
                if (!humanCommonGfx)
                {
                    humanCommonGfx = GetComponentInChildren<HumanCommonGFX>(true);
                }
                if (!humanCommonGfx && ParentGO != gameObject)
                {
                    humanCommonGfx = ParentGO.GetComponentInChildren<HumanCommonGFX>(true);
                }
                return humanCommonGfx;
            }
        }

        public IThoughtBubble ThoughtBubble
        {
            get
            {
                // Searched only under ParentGO, unlike the graphics, which look under this object
                // first.
                if (!thoughtBubble)
                {
                    thoughtBubble = ParentGO.GetComponentInChildren<ThoughtBubble>(true);
                }
                return thoughtBubble;
            }
        }

        /// <summary>
        /// These three look the component up on every access rather than caching it, and they
        /// return null when it is absent.
        /// </summary>
        public InventoryHolder InventoryHolder => GetComponent<InventoryHolder>();
        public BinderBlackboard BlackBoard => GetComponent<BinderBlackboard>();
        public AIPath AIPath => GetComponent<AIPath>();

        public GameObject ParentGO
        {
            get
            {
                if (parentGO)
                {
                    return parentGO;
                }
                // An unset parentGO falls back to the transform's parent, and to this object
                // itself when it has no parent.
                return transform.parent ? transform.parent.gameObject : gameObject;
            }
        }

        #region Registry

        public static bool IsNPCInTheScene(string npcName)
        {
            // Also finds NPCs whose objects are inactive, because the fallback search includes
            // inactive objects.
            return Find(npcName);
        }

        public static NPC GetNPCByName(string npcName)
        {
            NPC npc = Find(npcName);
            if (!npc)
            {
                Debug.LogError($"[NPC]: No NPC named \"{npcName}\" in the scene.");
            }
            return npc;
        }

        private static NPC Find(string npcName)
        {
            if (string.IsNullOrEmpty(npcName))
            {
                return null;
            }
            // An entry for a destroyed NPC fails the truth test and falls through to the scene
            // search.
            if (NpcsByName.TryGetValue(npcName, out NPC npc) && npc)
            {
                return npc;
            }

            // NPCs whose object has never been active have not registered yet.
            foreach (NPC candidate in Object.FindObjectsOfType<NPC>(true))
            {
                if (candidate.npcSettings && string.Equals(candidate.npcSettings.npcName, npcName, StringComparison.OrdinalIgnoreCase))
                {
                    // Caches the NPC under the name as asked; because the dictionary ignores case,
                    // this is the same key as the NPC's own name.
                    NpcsByName[npcName] = candidate;
                    return candidate;
                }
            }
            // On no match, any stale entry left for the name is dropped.
            NpcsByName.Remove(npcName);
            return null;
        }

        #endregion

        /// <summary>Whether the NPC is currently walking around in the scene (not hidden by its schedule).</summary>
        public bool IsNPCSpawned()
        {
            // An NPC without a ScheduleRunner counts as spawned whenever it is active; an NPC with
            // one also needs hasSpawned.
            return gameObject.activeInHierarchy && (hasSpawned || !GetComponent<ScheduleRunner>());
        }

        private void Awake()
        {
            if (!npcSettings)
            {
                Debug.LogError($"[NPC: {gameObject.name}]: No NPC settings set.", this);
                return;
            }
            // The first live NPC with a name keeps the slot: a duplicate that wakes later doesn't
            // replace it, but a destroyed holder is replaced.
            if (!NpcsByName.TryGetValue(npcSettings.npcName, out NPC registered) || !registered)
            {
                NpcsByName[npcSettings.npcName] = this;
            }
        }

        private void OnEnable()
        {
            // Joins on enable and leaves on disable, so a disabled NPC drops out of the collection
            // while the name registry keeps it.
            if (npcsInSceneCollection)
            {
                npcsInSceneCollection.Add(this);
            }
        }

        private void OnDisable()
        {
            if (npcsInSceneCollection)
            {
                npcsInSceneCollection.Remove(this);
            }
        }

        private void OnDestroy()
        {
            // Only the registered NPC removes the entry, so destroying a duplicate leaves the live
            // one findable.
            if (npcSettings && NpcsByName.TryGetValue(npcSettings.npcName, out NPC registered) && registered == this)
            {
                NpcsByName.Remove(npcSettings.npcName);
            }
        }
    }

    /// <summary>
    /// The emote shown above an NPC (e.g. a heart, a question mark); each emote is a state of the emote animator.
    /// </summary>
    [Serializable]
    public class NPCEmote
    {
        [SerializeField] private GameObject emoteRoot;
        [SerializeField] private Animator animator;

        public void StartAnimation(string emoteName)
        {
            if (string.IsNullOrEmpty(emoteName))
            {
                // An empty name hides the emote instead of playing a state.
                StopAnimation();
                return;
            }

            if (emoteRoot)
            {
                emoteRoot.SetActive(true);
            }
            if (animator)
            {
                // The emote name is used directly as the animator state name.
                animator.Play(emoteName);
            }
        }

        public void StopAnimation()
        {
            // This only hides the root; nothing here resets the animator.
            if (emoteRoot)
            {
                emoteRoot.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Blackboard changes an NPC applies when a dialogue asks for it (yarn command blackboard_run): each entry whose
    /// condition holds sets, increments or removes a key of the global blackboard.
    /// </summary>
    [Serializable]
    public class DialogueBlackboardBehaviours
    {
        public enum Operation { Set, Increment, Remove }

        [Serializable]
        public class Entry
        {
            public string key;
            public Operation operation = Operation.Set;
            public int value = 1;
            [Tooltip("Optional key that must hold at least conditionMinValue for the entry to run.")]
            public string conditionKey;
            public int conditionMinValue = 1;
            [Tooltip("Run at most once per game session.")]
            public bool runOnce;
            /// <summary>
            /// Not serialized, so it resets whenever the entry is loaded again; this is what limits
            /// runOnce to a session.
            /// </summary>
            [NonSerialized] public bool hasRun;
        }

        public List<Entry> entries = new List<Entry>();

        /// <summary>Applies every entry whose condition holds; returns how many ran.</summary>
        public int TryRunAll()
        {
            IBlackBoard blackboard = GlobalDataManager.Instance ? GlobalDataManager.Instance.Blackboard : null;
            // Without a GlobalDataManager or its blackboard, no entry runs and 0 is returned.
            if (blackboard == null)
            {
                return 0;
            }

            int ran = 0;
            foreach (Entry entry in entries)
            {
                // Entries run in list order against the blackboard as earlier entries left it, so
                // one entry can enable or block a later one by changing its condition key.
                if (entry == null || string.IsNullOrEmpty(entry.key) || (entry.runOnce && entry.hasRun) || !ConditionHolds(blackboard, entry))
                {
                    continue;
                }

                switch (entry.operation)
                {
                    case Operation.Set:
                        blackboard.SetValue(entry.key, entry.value);
                        break;
                    case Operation.Increment:
                        // A missing key counts as 0: incrementing by 2 stores 2 for an absent key
                        // and 5 for a key holding 3. Convert.ToInt32 throws when the stored value
                        // can't be converted.
                        int current = blackboard.ContainsKey(entry.key) ? Convert.ToInt32(blackboard.GetValue(entry.key)) : 0;
                        blackboard.SetValue(entry.key, current + entry.value);
                        break;
                    case Operation.Remove:
                        blackboard.RemoveValue(entry.key);
                        break;
                }
                // hasRun is set for every entry that runs, whether or not runOnce is set.
                entry.hasRun = true;
                ran++;
            }
            return ran;
        }

        private static bool ConditionHolds(IBlackBoard blackboard, Entry entry)
        {
            if (string.IsNullOrEmpty(entry.conditionKey))
            {
                return true;
            }
            // Example: a condition key holding 2 with conditionMinValue 3 fails, the same key with
            // conditionMinValue 2 holds, and a missing key always fails.
            return blackboard.ContainsKey(entry.conditionKey)
                && Convert.ToInt32(blackboard.GetValue(entry.conditionKey)) >= entry.conditionMinValue;
        }
    }
}
