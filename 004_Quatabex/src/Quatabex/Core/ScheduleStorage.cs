/*
 * Singleton that maps each NPC name to the schedules assigned in the inspector and picks the one
 * valid for the current day. Awake registers the lists under fixed, case-sensitive names, so
 * GetCharactherSchedule only finds NPCs whose configured name matches a key exactly.
 * ScheduleRunner reads it from its Start, which Unity runs after the Awake of objects loaded
 * together.
 */
using System;
using System.Collections.Generic;
using Quatabex.Core;
using Quatabex.Utility;
using UnityEngine;
using UnityEngine.Serialization;

namespace Quatabex.Core
{
    public class ScheduleStorage : SingletonFindableMonobehavior<ScheduleStorage>
    {
        /// <summary>
        /// Source of DayOfWeek for the validity checks; it is cached in Awake, so the ClockManager
        /// instance must be findable at that point.
        /// </summary>
        private ClockManager _clockManager;
        // NPC schedules
        [Header("NPC Schedules")]
        [SerializeField]
        private List<Schedule> elmerSchedules = new List<Schedule>();

        [SerializeField]
        private List<Schedule> andersenSchedules = new List<Schedule>();                   

        [SerializeField]
        private List<Schedule> fisherSchedules = new List<Schedule>();

        [SerializeField]
        private List<Schedule> barbaraSchedules = new List<Schedule>();
                                                                        
        [SerializeField]
        private List<Schedule> chesterSchedules = new List<Schedule>();
                                            
        [SerializeField]
        private List<Schedule> corneliusSchedules = new List<Schedule>();
                                            
        [SerializeField]
        private List<Schedule> derekSchedules = new List<Schedule>();
                                            
        [SerializeField]
        private List<Schedule> tammySchedules = new List<Schedule>();
                                            
        [SerializeField]
        private List<Schedule> guySchedules = new List<Schedule>();
                                            
        [SerializeField]
        private List<Schedule> tellarSchedules = new List<Schedule>();
                                                                                                            
        [SerializeField]
        private List<Schedule> karlSchedules = new List<Schedule>();
                                            
        [SerializeField]
        private List<Schedule> hildaSchedules = new List<Schedule>();
                                            
        [SerializeField]
        private List<Schedule> solrunaSchedules = new List<Schedule>();
                                            
        [SerializeField]
        private List<Schedule> graceSchedules = new List<Schedule>();
                                            
        [SerializeField]
        private List<Schedule> tedSchedules = new List<Schedule>();
                                            
        [SerializeField]
        private List<Schedule> winifredSchedules = new List<Schedule>();


        /// <summary>
        /// Filled once in Awake; its values are the serialized lists themselves, not copies, so
        /// changes to a list are seen by later lookups.
        /// </summary>
        private Dictionary<string, List<Schedule>> _scheduleDictionary = new Dictionary<string, List<Schedule>>();
        
        /// <summary>
        /// A name missing from these Add calls makes GetCharactherSchedule return null for that
        /// NPC, whose ScheduleRunner then leaves it in place.
        /// </summary>
        protected override void Awake() {
            // Call our base interface which will set the _instance for us.
            base.Awake();
            _clockManager = SingletonFindableMonobehavior<ClockManager>.Instance;
            _scheduleDictionary.Add("Elmer", elmerSchedules);
            _scheduleDictionary.Add("Andersen", andersenSchedules);
            _scheduleDictionary.Add("Fisher", fisherSchedules);
            _scheduleDictionary.Add("Barbara", barbaraSchedules);
            _scheduleDictionary.Add("Chester", chesterSchedules);
            _scheduleDictionary.Add("Cornelius", corneliusSchedules);
            _scheduleDictionary.Add("Derek", derekSchedules);
            _scheduleDictionary.Add("Tammy", tammySchedules);
            _scheduleDictionary.Add("Guy", guySchedules);
            _scheduleDictionary.Add("Tellar", tellarSchedules);
            _scheduleDictionary.Add("Karl", karlSchedules);
            _scheduleDictionary.Add("Hilda", hildaSchedules);
            _scheduleDictionary.Add("Solruna", solrunaSchedules);
            _scheduleDictionary.Add("Grace", graceSchedules);
            _scheduleDictionary.Add("Ted", tedSchedules);
            _scheduleDictionary.Add("Winifred", winifredSchedules);
        }

        /// <summary>
        /// Returns the first schedule, in list order, whose IsValid accepts today's DayOfWeek. It
        /// returns null for an unknown name, an empty list or no valid entry. When several
        /// schedules are valid on the same day, their order in the inspector list decides which one
        /// is used.
        /// </summary>
        public Schedule GetCharactherSchedule(string npcName)
        {
            //Check if there is such npc
            if (_scheduleDictionary.ContainsKey(npcName) == false) return null;

            var schedules = _scheduleDictionary[npcName];

            //Check if schedules have paths
            if (schedules.Count == 0) return null;

            //Check for Valid Schedule first - then return that one
            for (int i = 0; i < schedules.Count; i++)
            {
                if (schedules[i].IsValid(_clockManager.DayOfWeek))
                {
                    return schedules[i];
                }
            }

            return null;
        }
    }
}
