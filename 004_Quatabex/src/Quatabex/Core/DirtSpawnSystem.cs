/*
 * Spawns dirt spots at random points of a floor rectangle while spawning is allowed and the shop
 * is not closed, one per random interval of clock minutes and at most maxDirtCount at a time. Each
 * spot adds a negative ShelfBoost, with the spot itself as booster, to every BoostContainer within
 * shelfPenaltyRadius. CleanDirt later removes exactly those boosts, counts the cleaning and
 * destroys the spot. DirtSpot is the interactable side: in cleaning mode an interaction routes
 * back to CleanDirt.
 */
using System.Collections.Generic;
using FMODUnity;
using ScriptableObjectArchitecture;
using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// Once allowed (by dialogue), dirt appears on the shop floor while the shop is open. Dirt makes the shelves
    /// around it less attractive until the player cleans it in cleaning mode.
    /// </summary>
    public class DirtSpawnSystem : SingletonFindableMonobehavior<DirtSpawnSystem>
    {
        [Header("Settings")]
        [SerializeField] private GameObject dirtPrefab;
        [Tooltip("Size of the floor rectangle, centred on this transform, where dirt can appear.")]
        [SerializeField] private Vector2 spawnAreaSize = new Vector2(8f, 6f);
        [SerializeField] private int maxDirtCount = 5;
        [Tooltip("Game minutes between two dirt spawns while the shop is open.")]
        [SerializeField] private Vector2Int spawnIntervalMinutes = new Vector2Int(30, 90);
        [SerializeField] private float shelfPenaltyRadius = 2f;
        [SerializeField] private int shelfPenalty = -1;
        [SerializeField] private string dirtBoostName = "Dirt";

        [Header("Asset References")]
        [SerializeField] private BoolVariable allowDirtSpawn;
        [SerializeField] private IntVariable dirtCleanedToday;
        [SerializeField] private ShopStatusVariable shopStatusVar;

        [Header("Audio")]
        [SerializeField] private EventReference cleanedSoundER;

        private readonly List<GameObject> _dirt = new List<GameObject>();
        /// <summary>
        /// The day and clock minute of the next spawn; -1 means nothing is scheduled yet.
        /// </summary>
        private int _nextSpawnDay = -1;
        private int _nextSpawnMinutes = -1;

        public IReadOnlyList<GameObject> Dirt => _dirt;
        public bool DirtSpawningAllowed => allowDirtSpawn != null && allowDirtSpawn.Value;

        public void AllowDirtSpawning()
        {
            if (allowDirtSpawn != null)
            {
                allowDirtSpawn.Value = true;
            }
        }

        private void Update()
        {
            // Destroyed objects compare equal to null in Unity, so dirt removed by other means
            // frees its slot toward maxDirtCount.
            _dirt.RemoveAll(d => !d);
            var clock = ClockManager.Instance;
            if (!DirtSpawningAllowed || !clock || dirtPrefab == null || shopStatusVar == null || shopStatusVar.Value == ShopStatus.Closed)
            {
                return;
            }

            int day = clock.dayCount;
            int minutes = clock.GetTotalMinutes();
            // The first eligible frame, and the first one on a new day, only schedule a spawn, so
            // dirt never appears the moment the shop opens or the day rolls over. While closed the
            // schedule is left as it was, so reopening later the same day past the due minute
            // spawns at once.
            if (_nextSpawnMinutes < 0 || day != _nextSpawnDay)
            {
                ScheduleNextSpawn(day, minutes);
                return;
            }
            if (minutes >= _nextSpawnMinutes)
            {
                // At the cap the spawn is skipped, but a new time is still drawn.
                if (_dirt.Count < maxDirtCount)
                {
                    SpawnDirt(RandomPosition());
                }
                ScheduleNextSpawn(day, minutes);
            }
        }

        private void ScheduleNextSpawn(int day, int minutes)
        {
            _nextSpawnDay = day;
            // The upper bound gets +1 because integer Random.Range excludes its maximum: with
            // 30..90 at minute 600, the next spawn falls between 630 and 690 inclusive.
            _nextSpawnMinutes = minutes + Random.Range(spawnIntervalMinutes.x, spawnIntervalMinutes.y + 1);
        }

        private Vector2 RandomPosition()
        {
            // With the default 8 by 6 area, dirt lands within 4 units left or right and 3 up or
            // down of this transform.
            Vector2 half = spawnAreaSize / 2f;
            return (Vector2)transform.position + new Vector2(Random.Range(-half.x, half.x), Random.Range(-half.y, half.y));
        }

        /// <summary>
        /// Puts a dirt spot at the position; nearby shelves lose attraction while it is there.
        /// </summary>
        public GameObject SpawnDirt(Vector2 position)
        {
            var dirt = Instantiate(dirtPrefab, position, Quaternion.identity, transform);
            // A prefab without DirtSpot still becomes cleanable, and the back reference lets the
            // spot clean through this instance rather than the singleton.
            var spot = dirt.GetComponent<DirtSpot>();
            if (!spot)
            {
                spot = dirt.AddComponent<DirtSpot>();
            }
            spot.spawnSystem = this;
            _dirt.Add(dirt);

            foreach (var container in FindObjectsOfType<BoostContainer>())
            {
                // Distance is taken in 2D from each container's transform. The dirt object is the
                // booster, so the penalty can be removed per spot.
                if (Vector2.Distance(container.transform.position, position) <= shelfPenaltyRadius)
                {
                    container.AddBoost(new ShelfBoost { boostName = dirtBoostName, attraction = shelfPenalty, booster = dirt });
                }
            }
            return dirt;
        }

        /// <summary>
        /// Removes the dirt spot, gives the shelves their attraction back and counts it as cleaned today.
        /// </summary>
        public bool CleanDirt(GameObject dirt)
        {
            // A failed Remove means the object is not tracked here, so cleaning the same spot
            // twice, or a foreign object, changes nothing and counts nothing.
            if (!dirt || !_dirt.Remove(dirt))
            {
                return false;
            }
            foreach (var container in FindObjectsOfType<BoostContainer>())
            {
                container.RemoveBoostsFrom(dirt);
            }
            if (dirtCleanedToday != null)
            {
                dirtCleanedToday.Value++;
            }
            RuntimeManager.PlayOneShot(cleanedSoundER, dirt.transform.position);
            Destroy(dirt);
            return true;
        }
    }

    /// <summary>
    /// A dirt spot on the floor, cleaned by interacting with it in cleaning mode.
    /// </summary>
    public class DirtSpot : CommonInteractable
    {
        [HideInInspector] public DirtSpawnSystem spawnSystem;

        public override InteractionSystem.SpecialInteractMode GetInteractionMode()
        {
            return InteractionSystem.SpecialInteractMode.Cleaning;
        }

        public override InteractionResult OnInteracted(ItemStack selectedItemStack, Vector2 worldPosition)
        {
            // Falls back to the singleton when the reference was never set, as for dirt not
            // created by SpawnDirt.
            var system = spawnSystem ? spawnSystem : DirtSpawnSystem.Instance;
            return system && system.CleanDirt(gameObject) ? InteractionResult.Success : InteractionResult.Fail;
        }
    }
}
