/*
 * StartCutscene marks the cutscene as running and makes it the manager's current one. It then
 * resets the camera point, target mode, damping and live camera and shows the cutscene UI. From
 * then on, LateUpdate moves the manager's target object every frame until EndCutscene runs;
 * LateUpdate calls EndCutscene itself once dialogue stops, if endWithDialogue is set. The three
 * cameras and the target object live on the CutsceneManager; this component only switches, damps
 * and moves them.
 */
using System.Collections.Generic;
using Cinemachine;
using Quatabex.UI;
using Quatabex.Utility;
using UnityEngine;
using UnityEngine.Events;

namespace Quatabex.Core
{
    /// <summary>
    /// A cutscene of a level: registered with the CutsceneManager under its name and started by the dialogue
    /// command cutscene_start. While it runs, one of the manager's cutscene cameras (near, middle, far)
    /// follows the manager's target, which this component moves onto the player, the NPC, the point between
    /// them, the current speaker or one of its camera points. It ends with the dialogue that started it.
    /// </summary>
    public class Cutscene : MonoBehaviour
    {
        /// <summary>
        /// Selects how GetTargetPosition places the camera target; Point uses the entry of
        /// cameraPoints at _cameraPointIndex.
        /// </summary>
        public enum CameraTargetMode
        {
            Player,
            Inbetween,
            NPC,
            Point,
            Speaker
        }

        [Header("Settings")]
        [SerializeField] private string cutsceneName;
        [SerializeField] private CameraTargetMode initialTargetMode = CameraTargetMode.Inbetween;
        [Tooltip("0 near, 1 middle, 2 far.")]
        [SerializeField] private int initialCameraMode = 1;
        [SerializeField] private float defaultCameraDampening = 1f;
        /// <summary>
        /// Priority given to the camera that goes live.
        /// </summary>
        [SerializeField] private int cameraPriority = 100;
        /// <summary>
        /// When set, LateUpdate ends the cutscene on the first frame with no running dialogue, so a
        /// cutscene started outside a dialogue ends at once.
        /// </summary>
        [SerializeField] private bool endWithDialogue = true;

        [Header("References")]
        public List<NPC> npcList = new();
        [SerializeField] private List<Transform> cameraPoints = new();

        [Header("Events")]
        [SerializeField] private UnityEvent onCutsceneStart = new();
        [SerializeField] private UnityEvent onCutsceneEnd = new();

        /// <summary>
        /// Stops StartCutscene and EndCutscene from running twice, and gates LateUpdate and
        /// SwitchCameraMode.
        /// </summary>
        private bool _isRunning;
        private CameraTargetMode _targetMode;
        private int _cameraMode;
        private int _cameraPointIndex;

        public bool IsRunning => _isRunning;

        private void Awake()
        {
            var manager = SingletonFindableMonobehavior<CutsceneManager>.Instance;
            if (!manager)
            {
                Debug.LogError($"[{nameof(Cutscene)}]: No CutsceneManager to register cutscene \"{CutsceneName}\" with.", this);
                return;
            }
            // The key is gameObject.name when cutsceneName is left empty.
            manager.Register(CutsceneName, this);
        }

        private string CutsceneName => string.IsNullOrEmpty(cutsceneName) ? gameObject.name : cutsceneName;

        public void StartCutscene()
        {
            if (_isRunning) return;

            var manager = SingletonFindableMonobehavior<CutsceneManager>.Instance;
            // Set before SwitchCameraMode below, which does nothing while the cutscene is not
            // running.
            _isRunning = true;
            manager.currentCutscene = this;
            manager.ClearMarkers();

            _cameraPointIndex = 0;
            _targetMode = initialTargetMode;
            // Damping is applied to all three cameras, not only the live one.
            SwitchCameraDampening(defaultCameraDampening);
            SwitchCameraMode(initialCameraMode);
            // Places the target at once instead of waiting for the next LateUpdate.
            UpdateTarget();

            var cutsceneUI = SingletonFindableMonobehavior<CutsceneUI>.Instance;
            if (cutsceneUI) cutsceneUI.Show();

            Debug.Log($"[Cutscene] started: {CutsceneName}");
            onCutsceneStart.Invoke();
        }

        public void EndCutscene()
        {
            if (!_isRunning) return;

            _isRunning = false;
            var manager = SingletonFindableMonobehavior<CutsceneManager>.Instance;
            if (manager)
            {
                // All three cameras are switched off, whichever one was live.
                foreach (var cam in Cameras(manager))
                {
                    if (cam) cam.enabled = false;
                }
                manager.ClearMarkers();
                // Only cleared when no other cutscene has become current in the meantime.
                if (manager.currentCutscene == this) manager.currentCutscene = null;
            }

            var cutsceneUI = SingletonFindableMonobehavior<CutsceneUI>.Instance;
            if (cutsceneUI) cutsceneUI.Hide(true);

            Debug.Log($"[Cutscene] ended: {CutsceneName}");
            onCutsceneEnd.Invoke();
        }

        public void SwitchTarget(CameraTargetMode mode)
        {
            _targetMode = mode;
            UpdateTarget();
        }

        /// <summary>Picks the near (0), middle (1) or far (2) cutscene camera; the others are switched off.</summary>
        public void SwitchCameraMode(int mode)
        {
            // Stored before the early return; 5 becomes 2 and -1 becomes 0.
            _cameraMode = Mathf.Clamp(mode, 0, 2);
            var manager = SingletonFindableMonobehavior<CutsceneManager>.Instance;
            if (!manager || !_isRunning) return;

            var cameras = Cameras(manager);
            for (int i = 0; i < cameras.Length; i++)
            {
                if (!cameras[i]) continue;
                // The camera whose index matches the mode goes live; indices 0, 1 and 2 are
                // closeCam, normalCam and wideCam, in the order Cameras returns them.
                bool live = i == _cameraMode;
                cameras[i].enabled = live;
                if (!live) continue;
                cameras[i].Priority = cameraPriority;
                cameras[i].Follow = manager.targetObj;
            }
        }

        public void SwitchCameraDampening(float dampening)
        {
            var manager = SingletonFindableMonobehavior<CutsceneManager>.Instance;
            if (!manager) return;

            foreach (var cam in Cameras(manager))
            {
                if (!cam) continue;
                var transposer = cam.GetCinemachineComponent<CinemachineTransposer>();
                if (transposer)
                {
                    transposer.m_XDamping = dampening;
                    transposer.m_YDamping = dampening;
                }
                var framingTransposer = cam.GetCinemachineComponent<CinemachineFramingTransposer>();
                // The framing transposer only gets X damping.
                if (framingTransposer) framingTransposer.m_XDamping = dampening;
            }
        }

        public void NextCameraPoint()
        {
            if (cameraPoints.Count == 0) return;
            // Wraps around: with three points, index 2 goes back to 0.
            SwitchToCameraPoint((_cameraPointIndex + 1) % cameraPoints.Count);
        }

        public void SwitchToCameraPoint(int index)
        {
            // An out-of-range index logs an error and leaves the target mode and index as they
            // were.
            if (index < 0 || index >= cameraPoints.Count)
            {
                Debug.LogError($"[{nameof(Cutscene)}]: {CutsceneName} has no camera point {index}.", this);
                return;
            }
            _cameraPointIndex = index;
            _targetMode = CameraTargetMode.Point;
            UpdateTarget();
        }

        private void LateUpdate()
        {
            if (!_isRunning) return;

            if (endWithDialogue && !DialogueUtils.IsDialogueRunning())
            {
                EndCutscene();
                return;
            }
            // Recomputed each frame so the target follows moving characters and speaker changes.
            UpdateTarget();
        }

        private void UpdateTarget()
        {
            var manager = SingletonFindableMonobehavior<CutsceneManager>.Instance;
            if (!manager || !manager.targetObj) return;

            Vector3? position = GetTargetPosition(manager);
            // A null position leaves the target where it was.
            if (position.HasValue)
            {
                var current = manager.targetObj.position;
                // Only x and y follow; the target keeps its own z.
                manager.targetObj.position = new Vector3(position.Value.x, position.Value.y, current.z);
            }
        }

        private Vector3? GetTargetPosition(CutsceneManager manager)
        {
            Transform player = PlayerController.Instance ? PlayerController.Instance.transform : null;
            // The speaking NPC of this cutscene, else its first NPC; used by the NPC and Inbetween
            // modes.
            Transform npc = FindNpc(manager.currentSpeaker);

            switch (_targetMode)
            {
                case CameraTargetMode.Player:
                    return player ? player.position : null;
                case CameraTargetMode.NPC:
                    return npc ? npc.position : null;
                case CameraTargetMode.Inbetween:
                    // A player at (0,0) and an NPC at (4,2) put the target at (2,1); if one of
                    // them is missing, the target follows the other.
                    if (player && npc) return (player.position + npc.position) * 0.5f;
                    return player ? player.position : npc ? npc.position : null;
                case CameraTargetMode.Point:
                    return cameraPoints.Count > 0 && cameraPoints[_cameraPointIndex] ? cameraPoints[_cameraPointIndex].position : null;
                case CameraTargetMode.Speaker:
                    // An empty speaker name or "Player" means the player is speaking.
                    if (string.IsNullOrEmpty(manager.currentSpeaker) || manager.currentSpeaker == "Player")
                        return player ? player.position : null;
                    // Speaker mode also looks outside npcList, but never falls back to a
                    // non-speaking NPC.
                    Transform speaker = FindNpc(manager.currentSpeaker, onlySpeaker: true);
                    return speaker ? speaker.position : null;
                default:
                    return null;
            }
        }

        // The NPC of this cutscene who is speaking, else the first one; onlySpeaker also looks outside the cutscene.
        private Transform FindNpc(string speaker, bool onlySpeaker = false)
        {
            foreach (var npc in npcList)
            {
                if (npc && npc.NpcSettings && npc.NpcSettings.npcName == speaker) return npc.transform;
            }
            if (onlySpeaker)
            {
                // Looks the speaker up by name across the scene when they are not in npcList.
                return !string.IsNullOrEmpty(speaker) && NPC.IsNPCInTheScene(speaker) ? NPC.GetNPCByName(speaker).transform : null;
            }
            foreach (var npc in npcList)
            {
                if (npc) return npc.transform;
            }
            return null;
        }

        private static CinemachineVirtualCamera[] Cameras(CutsceneManager manager)
        {
            return new[] { manager.closeCam, manager.normalCam, manager.wideCam };
        }
    }
}
