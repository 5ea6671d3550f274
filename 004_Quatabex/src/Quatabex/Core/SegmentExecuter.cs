/*
 * Executes one schedule segment at a time for an NPC: RunSegment stores it, and Update acts on its
 * type every frame until it finishes. When a segment finishes, ClearSegment nulls it and resets
 * executingSegment, and ScheduleRunner watches for that null to hand over the next one. Enter,
 * face, event and marker segments clear on the frame they are handled, and talk segments wait for
 * any running dialogue first. Moves clear on arrival within minDistMoveNext, waits clear when
 * their timer (shortened by any spawn progress) runs out, and a leave segment hides the NPC but
 * stays set.
 */
using System;
using Febucci.UI;
using Pathfinding;
using Quatabex.Core;
using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.Core
{
    public class SegmentExecuter : MonoBehaviour
    {
        /// <summary>
        /// Arrival radius for MoveTo segments in world units; the NPC counts as arrived once it is
        /// closer than this to the target.
        /// </summary>
        public static float minDistMoveNext = 0.4f;

        private Seeker seeker;

        private NPC npc;

        private AIPath aiPath;

        /// <summary>
        /// Seconds left in the current wait, preloaded when executingSegment is false.
        /// </summary>
        private float waitTimer;

        /// <summary>
        /// Marks that the one-time setup for the current move or wait is done; ScheduleRunner also
        /// resets it when switching paths.
        /// </summary>
        public bool executingSegment;

        private HumanController controller;

        public Segment segment;

        /// <summary>
        /// Fraction of the next wait already spent; e.g. 0.25 on a 4 s wait leaves 3 s.
        /// </summary>
        private float segmentProgress;

        /// <summary>
        /// Clamped to 0..1 so the preloaded timer can neither be negative nor exceed the full
        /// duration.
        /// </summary>
        public void SetSegmentProgress(float progress)
        {
            segmentProgress = Mathf.Clamp01(progress);
        }

        private void Awake()
        {
            this.seeker = GetComponent<Seeker>();
            this.npc = GetComponent<NPC>();
            this.aiPath = GetComponent<AIPath>();
            this.controller = GetComponent<HumanController>();
        }

        /// <summary>
        /// Only stores the segment; all work happens in Update, and the new segment's setup runs
        /// only if executingSegment is false.
        /// </summary>
        public void RunSegment(Segment segment)
        {
            this.segment = segment;
        }

        private void Update()
        {
            if (this.segment == null) return;

            // Enter places and shows the NPC only if it has not spawned yet, since SpawnNPC may
            // already have done so, then clears at once. The checks below then skip because
            // segment is null.
            if (this.segment is EnterSceneSegment)
            {
                if (!this.npc.hasSpawned)
                {
                    //Spawns NPC
                    EnterSceneSegment seg = this.segment as EnterSceneSegment;
                    this.transform.position = seg.levelEntry.position;
                    this.npc.hasSpawned = true;
                    this.npc.ParentGO.SetActive(true);
                }

                ClearSegment();
            }

            if (this.segment is LeaveSceneSegment)
            {
                // Hides and unspawns the NPC without clearing the segment. ScheduleRunner
                // therefore does not advance past it until its path switch replaces it.
                if (this.npc.hasSpawned)
                {
                    // Despawn NPC
                    _ = (LeaveSceneSegment)this.segment;

                    this.transform.position = World.npcHidingSpot;

                    this.npc.hasSpawned = false;
                    this.npc.ParentGO.SetActive(false);
                    return;
                }
            }
            else if (this.segment is MoveToSegment)
            {
                MoveToSegment seg = this.segment as MoveToSegment;
                //Start moving
                if (!this.executingSegment)
                {
                    // One-time setup: unstops AIPath, applies the speed override (or -1 for the
                    // default) and requests a path from the Seeker.
                    this.aiPath.isStopped = false;
                    this.executingSegment = true;

                    //Custom Speed
                    if (seg.customSpeed != -1)
                    {
                        this.controller.customSpeed = seg.customSpeed;
                    }
                    else
                    {
                        this.controller.customSpeed = -1;
                    }

                    this.seeker.StartPath(this.transform.position, seg.point.position, OnPathComplete);
                }

                //Check if arrived. minDistMoveNext prevents from NPC stopping when close to the point, not reaching it exactly.
                if (Vector3.Distance(this.transform.position, (this.segment as MoveToSegment).point.position) < minDistMoveNext)
                {
                    //Check if cutscene is currently running - we need to skip EndSegmentTimer reseting.
                    //Since CutsceneManager uses Unity Events with NPC move + NPC segments we need to prevent reseting since NPc move on Awake is not runned in cutscene
                    if (!SingletonFindableMonobehavior<CutsceneManager>.Instance.CutsceneIsPlaying())
                    {
                        // The timer is closed only outside cutscenes; arrival then stops AIPath
                        // and restores the default speed before clearing.
                        var sr = GetComponent<ScheduleRunner>();
                        if (sr != null)
                        {
                            sr.EndSegmentTimer();
                        }
                    }

                    //Clear segment, tell all scripts that da NAPC is finished
                    this.aiPath.isStopped = true;
                    this.controller.customSpeed = -1;
                    ClearSegment();
                    return;
                }
            }
            else if (this.segment is WaitSegment)
            {
                WaitSegment seg = this.segment as WaitSegment;
                //Preload waitTimer
                if (!this.executingSegment)
                {
                    // The remaining time scales by the unspent fraction, e.g. a 10 s wait with
                    // progress 0.3 gives 7 s.
                    waitTimer = seg.duration * (1-segmentProgress);
                    this.executingSegment = true;
                }

                //Tick down
                waitTimer -= Time.deltaTime;
                if (waitTimer <= 0)
                {
                    //Clear segment, tell all scripts that da NAPC is finished
                    ClearSegment();
                    return;
                }
            }
            else if (this.segment is FaceAtSegment)
            {
                //Facing direction
                FaceAtSegment seg = (FaceAtSegment)this.segment;
                if (seg.direction == FaceAtSegment.Direction.Transform && seg.transformTarget != null)
                {
                    // The facing vector points from the NPC to the target. Any other direction
                    // value, or a missing target, uses the enum vector, which is zero for
                    // Transform.
                    this.npc.HumanCommonGfx.FacingDirection = seg.transformTarget.position - transform.position;
                }
                else
                {
                    this.npc.HumanCommonGfx.FacingDirection = seg.GetDirectionVector();
                }

                //Clear segment, tell all scripts that da NAPC is finished
                ClearSegment();
                return;
            }
            else if (this.segment is FaceAndWaitSegment)
            {
                FaceAndWaitSegment seg = this.segment as FaceAndWaitSegment;

                //Facing direction
                if (seg.transformTarget != null)
                {
                    // Unlike FaceAtSegment, any assigned target wins whatever the direction;
                    // facing is reapplied on every frame of the wait.
                    this.npc.HumanCommonGfx.FacingDirection = seg.transformTarget.position - transform.position;
                }
                else
                {
                    this.npc.HumanCommonGfx.FacingDirection = seg.GetDirectionVector();
                }

                //Execute waiting
                //Preload waitTimer
                if (!this.executingSegment)
                {
                    waitTimer = seg.duration * (1 - segmentProgress);
                    this.executingSegment = true;
                }

                //Tick down
                waitTimer -= Time.deltaTime;
                if (waitTimer <= 0)
                {
                    //Clear segment, tell all scripts that da NAPC is finished
                    ClearSegment();
                    return;
                }
            }
            else if (this.segment is TalkSegment)
            {
                // While another dialogue runs, the segment stays set and is retried on the next
                // frame.
                if (DialogueUtils.IsDialogueRunning())
                    return;

                // Starts the yarn program at node "Start" as non-blocking and finishes at once,
                // without waiting for the dialogue to end.
                DialogueUtils.StartDialogue(((TalkSegment)this.segment).yarnProgram, "Start", this.npc, DialogueType.NotBlocking);
                ClearSegment();
            }
            else if (this.segment is EventSegment)
            {
                (this.segment as EventSegment).method.Invoke();
                ClearSegment();
            }
            else if (this.segment is MarkerSegment)
            {
               string letter = (this.segment as MarkerSegment).LETTER;
               // Appends the upper-cased letter to the cutscene manager's markersReached string,
               // one letter per marker reached.
               SingletonFindableMonobehavior<CutsceneManager>.Instance.markersReached += $"{letter.ToUpper()}";
               ClearSegment();
            }
        }



        /// <summary>
        /// A null segment is the completion signal read by ScheduleRunner.Update; resetting
        /// executingSegment makes the next move or wait redo its setup.
        /// </summary>
        private void ClearSegment()
        {
            this.segment = null;
            this.executingSegment = false;
        }

        /// <summary>
        /// Ends the current segment immediately, without stopping AIPath or closing the segment
        /// timer.
        /// </summary>
        public void Interupt()
        {
            this.ClearSegment(); ;
        }

        public void OnPathComplete(Pathfinding.Path p)
        {
        }
    }
}
