/*
 * Drives one NPC through its daily schedule of paths and segments against the game clock. On Start
 * it fetches the schedule from ScheduleStorage and advances to the latest path whose start time
 * has passed. It then estimates each segment's duration in clock units (A* path length over speed,
 * scaled by modifier and the clock multiplier) to decide which segment should be running now and
 * where along it to place the NPC. Segments go one at a time to SegmentExecuter through
 * RunSegment; Update sees the executer's segment cleared and calls NextSegment, and each change of
 * the five-minute clock bucket checks whether the next path is due. The Schedule's curIndex and
 * each Path's curIndex are the shared cursors, so the setup order in Start matters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pathfinding;
using Quatabex.Core;
using Quatabex.Utility;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

namespace Quatabex.Core
{
    public class ScheduleRunner : MonoBehaviour
    {
        public static float minDistMoveNext = 0.2f;

        /// <summary>
        /// Path currently executing; null when no path has started or the schedule is exhausted,
        /// which stops Update from requesting segments.
        /// </summary>
        public Path curPath;

        /// <summary>
        /// When this is still null after Start, Update returns at once and the NPC keeps the
        /// position it was placed at.
        /// </summary>
        public Schedule _schedule;

        private NPC npc;

        private AIPath aiPath;

        private ClockManager clockManager;

        private NPCWorldMover nPCWorldMover;

        /// <summary>
        /// Compared in Update so that path switching is checked at most once per five-minute
        /// bucket.
        /// </summary>
        private int lastM; // Tracks last checked time for rounding to multiple of 5

        private SegmentExecuter segmentExecuter;

        /// <summary>
        /// Set by BeginSegmentTimer and read by EndSegmentTimer, which only logs the comparison
        /// when debugMode is on.
        /// </summary>
        private float segmentStartTime;       // Real world time (Time.time)
        private float segmentEstimatedTime;   // Estimated path duration

        private string activeSegmentDebugLabel; // Optional tag for better debug info

        private float segmentStartClockTime;       // Clock total time at segment start
        private float segmentEstimatedClockTicks;  // Estimated travel time in game clock ticks

        [SerializeField] private bool debugMode;

        Vector3 spawnPosition;

        /// <summary>
        /// Output of SelectSpawnSegment and IsCurentSegment; Start copies it into curPath.curIndex
        /// before calling StartSegment.
        /// </summary>
        int chosenSegmentIndex;

        /// <summary>
        /// Corner points of the last A* path computed, shared by the estimation code and
        /// CalculatePathDistance; it is set to null for wait segments so their distance reads as
        /// zero.
        /// </summary>
        List<Vector3> _path;


        /// <summary>
        /// Worked example: 10 units at speed 2 is 5 s, times 1.35 gives 6.75 s.
        /// </summary>
        private float modifier = 1.35f; //Used to modify the estimated times between segments (Schedule)

        /// <summary>
        /// Fraction (0..1) of the spawn segment already elapsed when the NPC is placed, set by
        /// IsCurentSegment; StartSegment forwards it only to wait-type segments and then zeroes it,
        /// so it affects only the first segment after spawning.
        /// </summary>
        float segmentProgress;

        /// <summary>
        /// Caches sibling components and the ClockManager singleton that Start and Update read
        /// without null checks.
        /// </summary>
        private void Awake()
        {
            npc = GetComponent<NPC>();
            aiPath = GetComponent<AIPath>();
            clockManager = SingletonFindableMonobehavior<ClockManager>.Instance;
            nPCWorldMover = GetComponent<NPCWorldMover>();
            segmentExecuter = GetComponent<SegmentExecuter>();
        }

        private void Start()
        {
            // Debug log for a single NPC name, compared after lower-casing the configured name.
            if (npc.NpcSettings.npcName.ToLower() == "tellar")
            {
                Debug.Log("ScheduleRunner Start Tellar");
            }
            //Getting Schedule from NPCSchedules (if there is such)
            if (SingletonFindableMonobehavior<ScheduleStorage>.Instance != null)
            {
                // The NPC's configured name is the lookup key, and ScheduleStorage matches it
                // exactly, case included.
                _schedule = SingletonFindableMonobehavior<ScheduleStorage>.Instance.GetCharactherSchedule(npc.NpcSettings.npcName);
            }

            if (this._schedule == null)
            {
                return; //Exit function leaving NPC at its original seine
            }

            //Resetting
            this._schedule.curIndex = -1;

            // Integer division floors to the five-minute bucket, e.g. 37 gives 35, so Update does
            // not react again until the minutes reach 40.
            this.lastM = this.clockManager.GetClockMinutes() / 5 * 5; //Lowest round 5

            if (debugMode)
            {
                Debug.Log($"[Clockmanager] _multiplierMode: {SingletonFindableMonobehavior<ClockManager>.Instance.GetCurrentMultiplier()}");
            }

            //Select Path
            bool npcInScene;
            int chosenPathIndex;


            // False means no path has started yet; SelectPath has already parked the NPC, and
            // Start ends without running any segment.
            if (!this.SelectPath(out npcInScene, out chosenPathIndex)) return;

            Path temp = this._schedule.paths[chosenPathIndex];
            this.curPath = temp;

            // Fills spawnPosition and chosenSegmentIndex as side effects, so it must run before
            // SpawnNPC and the cursor setup below.
            this.SelectSpawnSegment(temp, npcInScene);
            this.SpawnNPC(spawnPosition, npcInScene);

            //Setup
            this._schedule.curIndex = chosenPathIndex;
            // SelectPath already moved _schedule.curIndex to this path; the segment cursor is set
            // to the estimated segment so StartSegment resumes mid-path instead of at the first
            // segment.
            this.curPath.curIndex = chosenSegmentIndex;

            this.StartSegment();
        }

        /// <summary>
        /// Starting from curIndex -1, advances through every path whose start time has passed, so
        /// the last due path wins. npcInScene becomes true once any advanced path has an entry, and
        /// goes back to false when an advanced path has an exit whose final LeaveSceneSegment time
        /// has passed; the last such setting wins. Example: path 0 has an entry at 8:00 and path 1
        /// has an exit leaving at 12:00; at 13:00 both are advanced and npcInScene ends false.
        /// </summary>
        bool SelectPath(out bool npcInScene, out int chosenPathIndex)
        {
            npcInScene = false;
            chosenPathIndex = -1;
            //Moving to the next path in schedule if there's such path and it's time (returns either not null Path or returns null, leaving this.curPath the same.)
            while (IsNextReady())
            {
                this._schedule.curIndex++;

                chosenPathIndex = this._schedule.curIndex;

                Path path = this._schedule.paths[this._schedule.curIndex];
                if (path.hasEntry)
                {
                    npcInScene = true;
                }
                if (path.hasExit)
                {
                    //Check if NPC reached it's Leave Scene Segment Time - then it will not count hasExit in Path and disable it, not spawning or continuing execuiton in Start() skipping this path skipping further.
                    if (path.segments.Count > 0)
                    {
                        // Only a LeaveSceneSegment in the last position counts; any other final
                        // segment makes the cast null and leaves npcInScene as it was.
                        LeaveSceneSegment leaveSceneSegment = path.segments[path.segments.Count - 1] as LeaveSceneSegment;
                        if (leaveSceneSegment != null && IsPastTime(leaveSceneSegment.h, leaveSceneSegment.m))
                        {
                            npcInScene = false;
                        }
                    }
                }
            }

            //Check if any Path is returned
            if (chosenPathIndex == -1)
            {
                //Disable
                this.curPath = null;
                // With no started path the NPC is parked at the hiding spot and curPath stays
                // null; Update's five-minute check can still start the first path later, since
                // IsNextReady with curIndex -1 tests paths[0].
                transform.position = World.npcHidingSpot;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Walks the segments in pairs (n, n+1) with a running clock offset clockBefore that starts
        /// at the path's start time. For each pair it asks IsCurentSegment whether the clock falls
        /// inside segment n+1's estimated window. The first hit fixes spawnPosition and
        /// chosenSegmentIndex, and each miss adds that segment's duration to clockBefore. An NPC
        /// that is not in the scene goes to the hiding spot with the last segment selected.
        /// </summary>
        void SelectSpawnSegment(Path path, bool npcInScene)
        {
            this.spawnPosition = Vector3.zero;
            this.chosenSegmentIndex = -1;
            if (!npcInScene)
            {
                spawnPosition = World.npcHidingSpot;
                chosenSegmentIndex = path.segments.Count - 1;
                return;
            }

            //Choosing spawn position
            float clockBefore; //Clock time at which the currently estimated segment begins
            // Minutes since midnight, e.g. 8:30 gives 510; clockBefore is compared directly
            // against clockManager.rawClockTime.
            int pathStartTotalTime = path.startH * 60 + path.startM; //in minutes since 00:00

            string debugSpawner = npc.NpcSettings.npcName;
            string debugScheduler = _schedule.gameObject.name;
            // Position of segment n; it carries over from earlier iterations when segment n is
            // neither a move nor an entry.
            Vector3? slotCurrent = null;
            // Last MoveTo target seen; wait segments use it as the spot where the NPC stands
            // during the wait.
            Vector3? nextSegmentPointForEstimation = null;

            clockBefore = pathStartTotalTime;
            for (int n = 0; n < path.segments.Count - 1; n++)
            {
                Vector3? slotNext = null;

                float speed = npc.NpcSettings.baseSpeed;

                if (path.segments[n] is MoveToSegment moveSeg0)
                {
                    slotCurrent = moveSeg0.point.position;
                }
                else if (path.segments[n] is EnterSceneSegment enterScene0)
                {
                    slotCurrent = enterScene0.levelEntry.position;
                    // The entry point also becomes the spawn position if no window is evaluated
                    // after it.
                    spawnPosition = slotCurrent.Value;
                }

                if (path.segments[n + 1] is MoveToSegment moveSeg1)
                {
                    slotNext = moveSeg1.point.position;
                    nextSegmentPointForEstimation = slotNext;

                    // -1 means no override, so the NPC's base speed is kept.
                    if (moveSeg1.customSpeed != -1)
                    {
                        speed = moveSeg1.customSpeed;
                    }

                    if (slotCurrent.HasValue && slotNext.HasValue)
                    {

                        // Estimate travel time based on speed
                        ABPath tempPath = ABPath.Construct(slotCurrent.Value, slotNext.Value);
                        // BlockUntilCalculated makes the A* search synchronous so vectorPath is
                        // ready on the next line, at the cost of stalling the frame for each
                        // estimated move.
                        AstarPath.StartPath(tempPath);
                        tempPath.BlockUntilCalculated(); // 🔁 Wait until the path is fully computed
                        _path = tempPath.vectorPath;

                        float distance = CalculatePathDistance();

                        // Zero or negative speed gives infinity, so that window never closes and
                        // any later clock matches it. Example: 12 units at speed 3 is 4 s, times
                        // 1.35 is 5.4 s; with a multiplier of 2 that is 10.8 clock ticks.
                        float estimatedTime = speed > 0f ? distance / speed * modifier : float.PositiveInfinity;
                        float multiplier = clockManager.GetCurrentMultiplier();
                        float estimatedClockTicks = estimatedTime * multiplier;

                        if (debugMode)
                        {
                            Debug.Log(
                                $"<b>ESTIMATE</b> [Schedule: {debugScheduler}] Segment {n + 1} (MoveTo): " +
                                $"Distance = {distance:F2}, Speed = {speed:F2}" +
                                $"\nEstimated Time = {estimatedTime:F2}s, Estimated Clock Ticks = {estimatedClockTicks:F2}");
                        }

                        // On a miss, the end of this window becomes the start of the next one. The
                        // window is anchored at slotCurrent, the move's origin, and
                        // IsCurentSegment interpolates along _path from there.
                        if (this.IsCurentSegment(clockBefore, estimatedClockTicks, slotCurrent.Value, n + 1)) return;
                        else clockBefore = clockBefore + estimatedClockTicks;
                    }
                }
                else if (path.segments[n + 1] is WaitSegment waitSeg1)
                {
                    // Wait durations are converted to clock ticks with the same multiplier;
                    // clearing _path stops IsCurentSegment from interpolating, so the NPC stays on
                    // the fixed point.
                    float segmentClockTime = waitSeg1.duration * SingletonFindableMonobehavior<ClockManager>.Instance.GetCurrentMultiplier();
                    _path = null;

                    // Falls back from the last MoveTo target to segment n's position and finally
                    // to the current transform position.
                    if (this.IsCurentSegment(clockBefore, segmentClockTime, nextSegmentPointForEstimation ?? slotCurrent ?? transform.position, n + 1)) return;
                    else clockBefore = clockBefore + segmentClockTime;
                }
                else if (path.segments[n + 1] is FaceAndWaitSegment farWSeg1)
                {
                    // Same conversion as the plain wait; facing is applied later by
                    // SegmentExecuter.
                    float segmentClockTime = farWSeg1.duration * SingletonFindableMonobehavior<ClockManager>.Instance.GetCurrentMultiplier();
                    _path = null;

                    if (this.IsCurentSegment(clockBefore, segmentClockTime, nextSegmentPointForEstimation ?? slotCurrent ?? transform.position, n + 1)) return;
                    else clockBefore = clockBefore + segmentClockTime;
                }
            }

            // IsCurentSegment writes spawnPosition even on a miss, so when no window contains the
            // clock, the last evaluated segment and point remain and the NPC starts there. The
            // value stays zero only when no window was evaluated and no entry was seen.
            if (spawnPosition == Vector3.zero)
            {
                Debug.LogError($"No valid segment found for spawn: {npc.NpcSettings.npcName}");
            }
        }

        /// <summary>
        /// Tests whether rawClockTime lies in the half-open window [clockBefore, clockBefore +
        /// estimate) and records point and index as the candidate even on a miss. On a hit it
        /// computes the elapsed fraction and, for a move with a computed _path, moves spawnPosition
        /// to the first corner whose cumulative distance reaches that fraction of the total.
        /// Example: window 510 to 520 with clock 515 gives 0.5, and on a 10-unit path the first
        /// corner at or past 5 units is chosen.
        /// </summary>
        bool IsCurentSegment(float clockBefore, float estimate, Vector3 point, int index)
        {
            // Begging of scene ----------> Before ------> Now ---------> After---------------------->
            float clockBetween = clockManager.rawClockTime;
            float clockAfter = clockBefore + estimate;
            spawnPosition = point;
            chosenSegmentIndex = index;
            //Successful selection of spawn position
            if (clockBetween >= clockBefore && clockBetween < clockAfter)
            {
                if (debugMode)
                {
                    Debug.Log($"<b>SEGMENT SELECTED</b> [Shedule: {_schedule.gameObject.name}] Segment {index}: Before({clockBefore}c) < Now({clockBetween}c) < After({clockAfter}c)");
                }


                // Compute progress between clockBefore and clockAfter
                float relativeProgress = Mathf.InverseLerp(clockBefore, clockAfter, clockBetween);

                // Compute total path distance
                float totalDistance = CalculatePathDistance();

                // Interpolate spawn position along _path based on progress
                if (_path != null && _path.Count > 1 && totalDistance > 0f)
                {
                    // The result snaps to a path corner rather than a point between corners, so
                    // the spawn can sit slightly ahead of the exact interpolated spot.
                    float targetDistance = relativeProgress * totalDistance;
                    float accumulated = 0f;

                    for (int i = 1; i < _path.Count; i++)
                    {
                        float segmentLen = Vector3.Distance(_path[i - 1], _path[i]);
                        accumulated += segmentLen;

                        if (accumulated >= targetDistance)
                        {
                            this.spawnPosition = _path[i];
                            break;
                        }
                    }
                }

                // Kept for StartSegment, which passes it on only for wait-type segments.
                this.segmentProgress = relativeProgress;
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Places the transform in both cases. Out-of-scene NPCs are hidden unless a dialogue is
        /// running. In-scene NPCs are marked spawned, which Update requires before it advances
        /// segments.
        /// </summary>
        void SpawnNPC(Vector3 position, bool npcInScene)
        {
            transform.position = position;

            if (!npcInScene)
            {
                //Not hiding is dialogue is active - then it will dissapear after it ends in Update cycle
                if (!npc.InDialogue)
                {
                    npc.ParentGO.SetActive(false);
                }
            }
            else
            {
                npc.hasSpawned = true;
                npc.ParentGO.SetActive(true);
            }
        }

        /// <summary>
        /// Sum of straight-line distances between consecutive corners of _path; null or fewer than
        /// two points give 0.
        /// </summary>
        private float CalculatePathDistance()
        {
            if (_path == null || _path.Count < 2)
                return 0f;

            float distance = 0f;
            for (int i = 1; i < _path.Count; i++)
            {
                distance += Vector3.Distance(_path[i - 1], _path[i]);
            }

            return distance;
        }

        /// <summary>
        /// Records the real and clock start times, then computes the A* path between the endpoints
        /// synchronously into _path, overwriting any spawn estimate. The duration estimate uses the
        /// same formula as spawn selection.
        /// </summary>
        private void BeginSegmentTimer(Vector3 from, Vector3 to, float speed, int fromIndex, int toIndex, string segmentType)
        {
            segmentStartTime = Time.time;
            segmentStartClockTime = clockManager.rawClockTime;

            ABPath tempPath = ABPath.Construct(from, to);
            AstarPath.StartPath(tempPath);
            tempPath.BlockUntilCalculated(); // 🔁 Wait until the path is fully computed
            _path = tempPath.vectorPath;

            float distance = CalculatePathDistance();
            segmentEstimatedTime = speed > 0f ? distance / speed * modifier : float.PositiveInfinity;
            float multiplier = clockManager.GetCurrentMultiplier();
            segmentEstimatedClockTicks = segmentEstimatedTime * multiplier;
            activeSegmentDebugLabel = $"Segment {toIndex} ({segmentType})";
        }

        /// <summary>
        /// Called by SegmentExecuter when a MoveTo arrives outside a cutscene; it measures real and
        /// clock time since BeginSegmentTimer and logs them beside the estimates when debugMode is
        /// set.
        /// </summary>
        public void EndSegmentTimer()
        {
            float actualSeconds = Time.time - segmentStartTime;
            float actualClockTicks = clockManager.rawClockTime - segmentStartClockTime;
            string debugSpawner = npc.NpcSettings.npcName;
            string debugScheduler = _schedule.gameObject.name;
            if (debugMode)
            {
                Debug.Log(
                    $"<b>ACTUAL</b>" +
                    $" [Schedule: {debugScheduler}] {activeSegmentDebugLabel}: " +
                    $"\nEstimated Real-Time: {segmentEstimatedTime:F2}s, Actual: {actualSeconds:F2}s, Δ: {actualSeconds - segmentEstimatedTime:F2}s, " +
                    $"Estimated Clock Ticks: {segmentEstimatedClockTicks}, Actual: {actualClockTicks}, Δ: {actualClockTicks - segmentEstimatedClockTicks}");
            }
        }


        /// <summary>
        /// Order matters. Dialogue freezes movement unless NPCWorldMover controls the NPC, and
        /// world-mover control skips all schedule work. After that, an idle executer gets the next
        /// segment, and finally the five-minute bucket check may jump to the next path.
        /// </summary>
        private void Update()
        {
            if (this._schedule == null)
            {
                //No schedule | script manipulates this transform
                return;
            }

            if (npc.InDialogue)
            {
                if (!nPCWorldMover.isControllingNPC)
                {
                    // Stops AIPath while talking; the early return also pauses segment advancement
                    // and path switching.
                    this.aiPath.canMove = false;
                    return;
                }
            }

            aiPath.canMove = true;


            // While NPCWorldMover controls the NPC the schedule is paused entirely, but movement
            // stays enabled.
            if (this.nPCWorldMover.isControllingNPC)
            {
                return;
            }

            //Calling next segment when NPC done with the previous
            if (this.segmentExecuter != null && this.npc != null && this.segmentExecuter.segment == null && this.curPath != null && this.npc.hasSpawned)
            {
                // SegmentExecuter nulls its segment when a segment finishes, which is the signal
                // to advance; an unspawned NPC advances only through the path switch below.
                this.NextSegment();
            }

            //Moving to the next path in schedule if there's such path and it's time
            int m = this.clockManager.GetClockMinutes() / 5 * 5;
            // Path switching is checked only when the bucket changes, e.g. from 10:35 to 10:40,
            // and at most one path advances per change.
            if (m != this.lastM)
            {
                this.lastM = m;

                if (this.IsNextReady())
                {
                    this.ContinueToNextPath();
                }
            }
        }

        /// <summary>
        /// True when a later path exists and its start time has passed; with curIndex -1 it tests
        /// the first path.
        /// </summary>
        bool IsNextReady()
        {
            if (this._schedule.curIndex >= this._schedule.paths.Count - 1)
            {
                //No paths left
                return false;
            }
            else
            {
                return this.IsPastTime(this._schedule.paths[this._schedule.curIndex + 1].startH, this._schedule.paths[this._schedule.curIndex + 1].startM);
            }
        }

        /// <summary>
        /// Compares the clock's total minutes with h*60+m, e.g. 13:15 gives 795; the comparison is
        /// inclusive, so a path is due on its exact minute.
        /// </summary>
        bool IsPastTime(int startH, int startM)
        {
            if (this.clockManager.GetTotalMinutes() >= startH * 60 + startM)
            {
                return true;
            }
            else return false;
        }

        //Call when it's time, NPC is active and conditions are filled. 
        void ContinueToNextPath()
        {
            //Move to next path
            this._schedule.curIndex++;

            // Past the last path, curPath becomes null and Update stops requesting segments; the
            // executer keeps whatever segment it is running.
            if (this._schedule.curIndex >= this._schedule.paths.Count)
            {
                //No more paths
                this.curPath = null;
                return;
            }
            else
            {
                this.curPath = this._schedule.paths[_schedule.curIndex];

            }
            // -1 so that NextSegment's increment lands on segment 0; resetting executingSegment
            // makes the executer redo its setup for the segment it is handed next.
            this.curPath.curIndex = -1;
            this.segmentExecuter.executingSegment = false;

            this.NextSegment();
        }

        //Call to enable next segment within current Path
        void NextSegment()
        {
            // Advances the segment cursor; past the end, looping paths wrap to 0 and others hand
            // over to ContinueToNextPath.
            this.curPath.curIndex++;
            if (this.curPath.curIndex >= this.curPath.segments.Count)
            {
                if (this.curPath.looping)
                {
                    this.curPath.curIndex = 0;
                }
                else
                {
                    // Skips the rest of this schedule if path does not loop
                    this.ContinueToNextPath();
                    // Returns because ContinueToNextPath has already started the next path's first
                    // segment or cleared curPath.
                    return;
                }
            }

            this.StartSegment(); //Replace NPC to the next segment scene it's execution.
        }

        void StartSegment()
        {
            // --- Estimate segment time if it's a MoveToSegment ---
            Segment segment = this.curPath.segments[this.curPath.curIndex];

            // Move and entry segments start the estimate timer from the NPC's current position;
            // wait types only log their duration.
            if (segment is MoveToSegment moveSeg)
            {
                Vector3 from = this.transform.position;
                Vector3 to = moveSeg.point.position;
                // -1 means no override, so the NPC's base speed is used.
                float speed = (moveSeg.customSpeed != -1) ? moveSeg.customSpeed : this.npc.NpcSettings.baseSpeed;

                BeginSegmentTimer(from, to, speed, this.curPath.curIndex - 1, this.curPath.curIndex, "MoveTo");
            }
            else if (segment is EnterSceneSegment enterSeg)
            {
                Vector3 from = this.transform.position;
                Vector3 to = enterSeg.levelEntry.position;
                // Entry segments always use the base speed.
                float speed = this.npc.NpcSettings.baseSpeed;

                BeginSegmentTimer(from, to, speed, this.curPath.curIndex - 1, this.curPath.curIndex, "EnterScene");
            }
            else if (segment is FaceAndWaitSegment wait0)
            {
                string debugScheduler = _schedule.gameObject.name;

                if (debugMode)
                {
                    Debug.Log(
                        $"<b>ACTUAL</b>" +
                        $" [Schedule: {debugScheduler}] Segment {this.curPath.curIndex - 1} (FaceAndWait): " +
                        $"\nWait Duration: {wait0.duration:F2}s");
                }
            }
            else if (segment is WaitSegment wait1)
            {
                string debugScheduler = _schedule.gameObject.name;

                if (debugMode)
                {
                    Debug.Log(
                        $"<b>ACTUAL</b>" +
                        $" [Schedule: {debugScheduler}] Segment {this.curPath.curIndex - 1} (Wait): " +
                        $"\nWait Duration: {wait1.duration:F2}s");
                }
            }

            // Runs the next segment in the current path. Usually the first segment of the path.
            segmentExecuter.RunSegment(this.curPath.segments[this.curPath.curIndex]);
            // Spawn progress is applied after RunSegment and then zeroed, so only the first wait
            // after spawning is shortened and later waits run their full length.
            if (segment is WaitSegment || segment is FaceAndWaitSegment)
            {
                this.segmentExecuter.SetSegmentProgress(segmentProgress);
                this.segmentProgress = 0;
            }
        }

    }
}
