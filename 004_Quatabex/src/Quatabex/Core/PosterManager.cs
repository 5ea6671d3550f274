/*
 * Keeps the running list of poster effects and turns it into gameplay modifiers. Posters add their
 * effect through RegisterPoster, which skips an entry whose uniqueID is already listed. Each
 * new-day event prunes entries whose decay day has come. CustomerSpawnModifier and
 * ShoppingListModifier fold the list into a spawn-rate factor and a per-vendor table of add
 * chances, and GetPosterCount counts entries by posterID.
 */
using System.Collections.Generic;
using System.Linq;
using ScriptableObjectArchitecture;
using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.Core {
    public class PosterManager : SingletonFindableMonobehavior<PosterManager> {

        //The life time of a poster in days
        public int posterLifetime = 7;
        
        /// <summary>
        /// Entries may be plain PosterEffect or the SpawnRateEffect and ShoppingListEffect
        /// subclasses; the modifier methods pick out the subclasses by type check.
        /// </summary>
        [SerializeField] private PosterCollection posterEffects;

        /// <summary>
        /// Rebuilt from scratch on every ShoppingListModifier call, so the returned dictionary
        /// reflects only the list at that moment.
        /// </summary>
        private Dictionary<string, List<int>> _vendorModifiers;
        private List<int> _auxList = new List<int>();
        public string uniqueID;

        [SerializeField] private GameEvent transitionedToNewDayEvent;

        /// <summary>
        /// Static, so every RandomString call draws from one generator.
        /// </summary>
        private static System.Random random = new System.Random();
        public static string RandomString(int length)
        {
            const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
            // Each of the length positions draws one of the 36 symbols independently, so length 10
            // gives one of 36^10 strings.
            return new string(Enumerable.Repeat(chars, length)
              .Select(s => s[random.Next(s.Length)]).ToArray());
        }

        protected override void Awake() {
            base.Awake();

            // Assigned in Awake, so a new id is drawn each time this component is created.
            uniqueID = RandomString(10);
        }

        /// <summary>
        /// Paired with OnDisable so the manager only receives day transitions while enabled.
        /// </summary>
        void OnEnable() {
            transitionedToNewDayEvent.AddListener(OnTransitionedToNewDay);
        }

        void OnDisable() {
            transitionedToNewDayEvent.RemoveListener(OnTransitionedToNewDay);
        }

        void OnTransitionedToNewDay() {
            // remove decayed posters on transition, instead of only on game load
            for (int i = posterEffects.Count - 1; i >= 0; i--) {
                // Walks backwards so RemoveAt does not shift entries not yet visited. On day 8, an
                // entry with decayDay 8 is removed and one with decayDay 9 stays. Null entries are
                // dropped too.
                if (posterEffects[i] == null || ClockManager.Instance.dayCount >= posterEffects[i].decayDay) {
                    posterEffects.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Appends the effect unless one with the same uniqueID is already listed, then recomputes
        /// the spawn modifier.
        /// </summary>
        public void RegisterPoster(PosterEffect poster)
        {
            for (int i = 0; i < posterEffects.Count; i++) {
                if (posterEffects[i].uniqueID == poster.uniqueID) {
                    return; // avoid double-registering on load
                }
            }

            posterEffects.Add(poster);

            // Achievement progress is set once spawn-rate reductions bring the modifier to 0.5 or
            // below, e.g. two effects of 0.25 each.
            if (CustomerSpawnModifier() <= 0.5f)
                AchievementManager.Instance.SetProgress("posters", 1);
        }

        /// <summary>
        /// Starts at 1 and subtracts each SpawnRateEffect modifier; other effect types leave it
        /// alone. Effects of 0.1 and 0.05 give 0.85. Nothing clamps the result, so enough effects
        /// take it to zero or below.
        /// </summary>
        public float CustomerSpawnModifier()
        {
            float modifier = 1f;

            foreach (PosterEffect effect in posterEffects)
            {
                if (effect is SpawnRateEffect)
                {
                    SpawnRateEffect customerSpawnEffect = effect as SpawnRateEffect;
                    modifier -= customerSpawnEffect.modifier;
                }
            }
            return modifier;
        }

        public Dictionary<string, List<int>> ShoppingListModifier()
        {
            _vendorModifiers = new Dictionary<string, List<int>>();
            foreach (PosterEffect effect in posterEffects)
            {
                if (effect is ShoppingListEffect)
                {
                    ShoppingListEffect shoppingListEffect = effect as ShoppingListEffect;

                    // Keys are lower-cased vendor names, so differing capitalisation shares one
                    // entry collecting every AddChance: VendorPizza 10 and vendorpizza 5 give
                    // "vendorpizza" -> [10, 5].
                    if (_vendorModifiers.ContainsKey(shoppingListEffect.VendorName.ToLower()))
                    {
                        _vendorModifiers[shoppingListEffect.VendorName.ToLower()].Add(shoppingListEffect.AddChance);
                    }
                    else
                    {
                        // A fresh list for each new key, so vendors never share one list.
                        _auxList = new List<int>();
                        _auxList.Add(shoppingListEffect.AddChance);
                        _vendorModifiers.Add(shoppingListEffect.VendorName.ToLower(), _auxList);
                    }
                }
            }
            return _vendorModifiers;
        } 

        /// <summary>
        /// Counts entries whose posterID matches exactly; an unknown id gives 0.
        /// </summary>
        public int GetPosterCount(string posterID)
        {
            int count = 0;
            foreach (PosterEffect effect in posterEffects)
            {
                if (effect.posterID == posterID)
                    count++;
            }
            return count;
        }
    }
}
