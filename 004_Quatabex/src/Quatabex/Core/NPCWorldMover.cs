/*
 * Walks an NPC through a named list of waypoints by setting its AIPath destination one waypoint at
 * a time, then restores the destination and HumanController custom speed it found before starting.
 * StartPath looks the path up by name, activates the NPC's ParentGO when this object is inactive,
 * and stops any path already running, so at most one coroutine drives the NPC. isControllingNPC is
 * true from the coroutine's first step until it finishes or the component is disabled.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Pathfinding;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// Moves an NPC along named paths of waypoints on request (e.g. the dialogue command cutscene_npc_move). While a
    /// path runs, the NPC's schedule leaves it alone.
    /// </summary>
    public class NPCWorldMover : MonoBehaviour
    {
        [Serializable]
        public class NamedPath
        {
            public string name;
            public List<Transform> waypoints = new List<Transform>();
            [Tooltip("Walking speed along this path; -1 keeps the NPC's own speed.")]
            public float speed = -1f;
        }

        [SerializeField] private List<NamedPath> paths = new List<NamedPath>();
        [Tooltip("How close to a waypoint counts as reached.")]
        [SerializeField] private float reachDistance = 0.2f;

        [Header("References")]
        [SerializeField] private AIPath aiPath;
        [SerializeField] private HumanController humanController;
        [SerializeField] private NPC npc;

        private Coroutine _pathCoroutine;

        public bool isControllingNPC { get; private set; }

        private void Awake()
        {
            if (!aiPath)
            {
                aiPath = GetComponent<AIPath>();
            }
            if (!humanController)
            {
                humanController = GetComponent<HumanController>();
            }
            if (!npc)
            {
                npc = GetComponent<NPC>();
            }
        }

        private void OnDisable()
        {
            // Coroutines stop with the object; the NPC is handed back to its schedule.
            _pathCoroutine = null;
            isControllingNPC = false;
        }

        public void StartPath(string pathName)
        {
            // Find returns the first match, so with duplicate names the earliest path in the list
            // wins; null entries are skipped.
            NamedPath path = paths.Find(p => p != null && p.name == pathName);
            if (path == null)
            {
                Debug.LogError($"[NPCWorldMover: {gameObject.name}]: No path named \"{pathName}\".", this);
                return;
            }

            // A coroutine cannot start on an inactive GameObject, so the NPC's ParentGO is
            // activated first.
            if (!gameObject.activeInHierarchy && npc)
            {
                npc.ParentGO.SetActive(true);
            }

            if (_pathCoroutine != null)
            {
                // The stopped run never reaches its restore step, so the new run records the
                // interrupted path's destination and speed as the ones to hand back.
                StopCoroutine(_pathCoroutine);
            }
            _pathCoroutine = StartCoroutine(FollowPathCoroutine(path));
        }

        private IEnumerator FollowPathCoroutine(NamedPath path)
        {
            isControllingNPC = true;

            Vector3 previousDestination = aiPath.destination;
            // -1 stands for no HumanController here; it is only written back when one exists.
            float previousCustomSpeed = humanController ? humanController.customSpeed : -1f;
            if (humanController && path.speed >= 0f)
            {
                humanController.customSpeed = path.speed;
            }

            aiPath.canMove = true;
            aiPath.isStopped = false;

            foreach (Transform waypoint in path.waypoints)
            {
                if (!waypoint)
                {
                    continue;
                }

                aiPath.destination = waypoint.position;
                // The distance is measured in 2D, ignoring z, and checked once per frame; with
                // reachDistance 0.2, an NPC 0.25 units away keeps the coroutine waiting another
                // frame.
                while (Vector2.Distance(transform.position, waypoint.position) > reachDistance)
                {
                    yield return null;
                }
            }

            // Hand the NPC back where its own movement left off.
            aiPath.destination = previousDestination;
            if (humanController)
            {
                humanController.customSpeed = previousCustomSpeed;
            }

            isControllingNPC = false;
            // Cleared so that a later StartPath does not try to stop a coroutine that has already
            // ended.
            _pathCoroutine = null;
        }
    }
}
