/*
 * Each frame, Update first refreshes the agent's visited memory and then, only while its
 * HumanController's behaviour queue is empty, drops the previous job's claim and counts down to
 * the next decision. A decision is made only by agents that also carry an Employee. It compares
 * advertised shelves and low fridges by distance, records the winner in a claim table shared by
 * every agent, and executes the option. A claim lasts until the agent is next found idle or is
 * disabled, so other agents skip that target meanwhile.
 */
using System.Collections.Generic;
using Bhik95.Grids;
using Quatabex.Core;
using UnityEngine;

namespace Quatabex.AI
{
    /// <summary>
    /// The decision maker of an AI character. It remembers which cells of the world it has visited lately (grid
    /// "Visited", fading over time) and, while its <see cref="HumanController"/> has nothing to do, picks the best
    /// option offered in the shop and executes it. Employees take refill jobs: the nearest low shelf advertised by a
    /// <see cref="RefillShelfAdvertiser"/>, or a fridge running low, that no other agent is already working on.
    /// </summary>
    public class CustomerAgent : MonoBehaviour, IOptionTarget
    {
        /// <summary>
        /// Maps a target object to the agent working on it, across all agents. An entry whose agent
        /// has been destroyed counts as unclaimed.
        /// </summary>
        private static readonly Dictionary<GameObject, CustomerAgent> ClaimedTargets = new Dictionary<GameObject, CustomerAgent>();

        [Tooltip("Area types this agent does not search into.")]
        public List<AreaType> excludedAreaTypes = new List<AreaType> { AreaType.Outside };

        [Tooltip("Seconds between two decisions while idle.")]
        [SerializeField] private float decisionInterval = 1f;
        [Tooltip("Share of the visited memory of a cell lost per second.")]
        [SerializeField] private float visitedDecayPerSecond = 0.05f;
        [Tooltip("A fridge asks for a refill when it holds at most this share of its capacity.")]
        [SerializeField, Range(0f, 1f)] private float fridgeRefillThreshold = 0.5f;

        [Header("References")]
        [SerializeField] private HumanController humanController;

        /// <summary>Wares carried for the refill job in progress (counted by the refill actions).</summary>
        [HideInInspector] public int refillCounter;

        /// <summary>
        /// Keyed by grid name and stored as object because T varies; asking for an existing name
        /// with another T fails at the cast in GetGrid.
        /// </summary>
        private readonly Dictionary<string, object> _grids = new Dictionary<string, object>();
        private Employee _employee;
        private GameObject _claimedTarget;
        private float _decisionTimer;
        private float _decayTimer;

        public Vector2 GetPosition() => transform.position;

        public GameObject GetGameObject() => gameObject;

        /// <summary>A grid of per-cell values of this agent, the size of the world grid, created on first use.</summary>
        public IGridXZ<T> GetGrid<T>(string gridName)
        {
            if (!_grids.TryGetValue(gridName, out object grid))
            {
                World world = World.Instance;
                // The size is fixed when the grid is first requested; with no World it is a single
                // cell.
                grid = new BasicGridXZ<T>(world ? world.CoordinateConverter.GridSize : Vector2Int.one);
                _grids[gridName] = grid;
            }
            return (IGridXZ<T>)grid;
        }

        private void Awake()
        {
            if (!humanController)
            {
                humanController = GetComponent<HumanController>();
            }
            _employee = GetComponent<Employee>();
        }

        private void OnDisable()
        {
            // A disabled agent still passes the null check in IsClaimedByOther, so without this
            // its target would stay blocked.
            ReleaseClaim();
        }

        private void Update()
        {
            UpdateVisitedGrid();

            // The decision timer is frozen while a job runs. The timer starts at 0, so the first
            // idle frame decides at once.
            if (!humanController || humanController.BehaviorQueue.Count > 0)
            {
                return;
            }

            // The previous job is over.
            ReleaseClaim();

            _decisionTimer -= Time.deltaTime;
            if (_decisionTimer > 0f)
            {
                return;
            }
            _decisionTimer = decisionInterval;

            // Agents without an Employee make no decision here.
            if (_employee)
            {
                ChooseRefillOption();
            }
        }

        private void UpdateVisitedGrid()
        {
            World world = World.Instance;
            if (!world)
            {
                return;
            }

            IGridXZ<float> visited = GetGrid<float>(StaticVariables.Grids.Visited);
            Vector2Int cell = world.CoordinateConverter.WorldToGrid(transform.position, true);
            if (visited.IsWithinBounds(cell))
            {
                // The current cell is set to full every frame, so only cells the agent has left
                // fade.
                visited[cell] = 1f;
            }

            _decayTimer += Time.deltaTime;
            if (_decayTimer < 1f)
            {
                return;
            }

            // The decay is scaled by the time actually elapsed. Example: rate 0.05 and 1.02 s give
            // keep = 1 - 0.051 = 0.949, so 1 becomes 0.949. When rate times time exceeds 1, keep
            // clamps to 0 and the whole memory is cleared.
            float keep = Mathf.Clamp01(1f - visitedDecayPerSecond * _decayTimer);
            _decayTimer = 0f;
            for (int x = 0; x < visited.GridSize.x; x++)
            for (int y = 0; y < visited.GridSize.y; y++)
            {
                float value = visited.Get(x, y);
                if (value > 0f)
                {
                    visited.Set(x, y, value * keep);
                }
            }
        }

        private void ChooseRefillOption()
        {
            // bestDistance is shared by both loops, so fridges compete with shelves. The strict <
            // keeps the earlier candidate on a tie, and shelves are checked first.
            OptionInstance best = null;
            GameObject bestTarget = null;
            float bestDistance = float.MaxValue;

            foreach (RefillShelfAdvertiser advertiser in RefillShelfAdvertiser.All)
            {
                if (!advertiser || !advertiser.Shelf || !advertiser.NeedsRefill || IsClaimedByOther(advertiser.Shelf.gameObject))
                {
                    continue;
                }
                float distance = Vector2.Distance(transform.position, advertiser.Shelf.transform.position);
                if (distance < bestDistance)
                {
                    bestDistance = distance;
                    bestTarget = advertiser.Shelf.gameObject;
                    best = new OptionInstance(this, new TransformTarget(advertiser.Shelf.transform), advertiser.CreateAction());
                }
            }

            foreach (Fridge fridge in FindObjectsOfType<Fridge>())
            {
                ItemStack stack = fridge.ItemStack;
                // Example: capacity 10 and threshold 0.5 give floor 5, so quantities up to 5
                // qualify. A fridge is also skipped when no crate holds its item.
                if (stack == null || stack.Quantity > Mathf.FloorToInt(fridge.capacity * fridgeRefillThreshold)
                    || IsClaimedByOther(fridge.gameObject) || !HasStockInCrates(stack.Item.StringId))
                {
                    continue;
                }
                float distance = Vector2.Distance(transform.position, fridge.transform.position);
                if (distance < bestDistance)
                {
                    bestDistance = distance;
                    bestTarget = fridge.gameObject;
                    best = new OptionInstance(this, new TransformTarget(fridge.transform), new RefillFridgeAction(fridge));
                }
            }

            if (best == null)
            {
                return;
            }

            // The claim is taken before Execute. If Execute queues nothing, the next idle frame
            // releases it again.
            _claimedTarget = bestTarget;
            // The indexer overwrites an entry left by a destroyed agent.
            ClaimedTargets[bestTarget] = this;
            best.Execute();
        }

        private static bool HasStockInCrates(string itemId)
        {
            Shop shop = Shop.Instance;
            // crateDictionary maps an item id to the crate shelves holding it. Any one crate with
            // a positive quantity is enough.
            if (!shop || string.IsNullOrEmpty(itemId) || !shop.crateDictionary.TryGetValue(itemId, out List<Shelf> crates))
            {
                return false;
            }
            foreach (Shelf crate in crates)
            {
                if (crate && crate.EntityItem && crate.EntityItem.ItemStack != null && crate.EntityItem.ItemStack.Quantity > 0)
                {
                    return true;
                }
            }
            return false;
        }

        private bool IsClaimedByOther(GameObject target)
        {
            return ClaimedTargets.TryGetValue(target, out CustomerAgent agent) && agent && agent != this;
        }

        private void ReleaseClaim()
        {
            // Only the owner removes the entry, so a claim another agent has since taken stays in
            // place.
            if (_claimedTarget && ClaimedTargets.TryGetValue(_claimedTarget, out CustomerAgent agent) && agent == this)
            {
                ClaimedTargets.Remove(_claimedTarget);
            }
            _claimedTarget = null;
        }
    }
}
