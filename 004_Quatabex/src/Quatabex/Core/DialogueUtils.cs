/*
 * Runs NPC conversations through the one DialogueRunner in the scene, and keeps per-program and
 * per-NPC completion counters in the global blackboard. StartDialogue checks the game state and
 * the runner, loads the program, and sets up facing, camera, input locks and the dialogue box
 * according to the DialogueType. It then starts the node and registers a completion handler that
 * undoes those changes and bumps both counters. The runner cache and curNpc are shared by all
 * callers, and only one dialogue can run at a time.
 */
using System;
using Quatabex.Debugging;
using Quatabex.UI;
using Quatabex.Utility;
using UnityEngine;
using Yarn.Unity;
using Debug = UnityEngine.Debug;

namespace Quatabex.Core
{
    public static class DialogueUtils
    {
        /// <summary>
        /// Set to the NPC being talked to by each StartDialogue call that gets past its checks; the
        /// completion handler doesn't clear it.
        /// </summary>
        public static NPC curNpc;

        private static DialogueRunner _dialogueRunnerInstance_cache;

        /// <summary>
        /// Finds the first DialogueRunner in the scene and caches it; Unity's Object truthiness
        /// treats a destroyed object as false, so a destroyed runner triggers a fresh lookup.
        /// </summary>
        private static DialogueRunner DialogueRunnerInstance
        {
            get
            {
                if (!_dialogueRunnerInstance_cache)
                {
                    _dialogueRunnerInstance_cache = UnityEngine.Object.FindObjectOfType<DialogueRunner>();
                }

                return _dialogueRunnerInstance_cache;
            }
        }

        /// <summary>
        /// Keyed by DialogCountPrefix plus the program's asset name; a key never written yields 0.
        /// Programs sharing an asset name share a counter.
        /// </summary>
        public static int GetDialogueCount(YarnProgram yarnProgram)
        {
            string key = BinderBlackboard.DialogCountPrefix + yarnProgram.name;
            var blackBoard = GlobalDataManager.Instance.Blackboard;
            if (!blackBoard.ContainsKey(key)) return 0;
            return (int)blackBoard.GetValue(key);
        }

        /// <summary>
        /// Called from the completion handler; the first completion stores 1, and each later one
        /// adds 1 to the stored int.
        /// </summary>
        public static void IncreaseDialogueCount(YarnProgram yarnProgram)
        {
            string key = BinderBlackboard.DialogCountPrefix + yarnProgram.name;
            var blackboard = GlobalDataManager.Instance.Blackboard;
            if (blackboard.ContainsKey(key))
            {
                blackboard.SetValue(key, (int)blackboard.GetValue(key) + 1);
            }
            else
            {
                blackboard.SetValue(key, 1);
            }
        }

        /// <summary>
        /// Keyed by NPC name, so it totals finished conversations with that NPC across all its
        /// programs.
        /// </summary>
        public static int GetNPCDialogueTotalCount(string npcName)
        {
            string key = BinderBlackboard.NpcDialogTotalCountPrefix + npcName;
            var blackboard = GlobalDataManager.Instance.Blackboard;
            if (!blackboard.ContainsKey(key)) return 0;
            return (int)blackboard.GetValue(key);
        }

        public static void IncreaseNPCDialogueTotalCount(string npcName)
        {
            string key = BinderBlackboard.NpcDialogTotalCountPrefix + npcName;
            var blackboard = GlobalDataManager.Instance.Blackboard;
            if (blackboard.ContainsKey(key))
            {
                blackboard.SetValue(key, (int)blackboard.GetValue(key) + 1);
            }
            else
            {
                blackboard.SetValue(key, 1);
            }
        }

        public static bool IsDialogueRunning()
        {
            return DialogueRunnerInstance.IsDialogueRunning;
        }

        public static void StopDialogue()
        {
            DialogueRunnerInstance.Stop();
            DialogueRunnerInstance.Clear();
        }

        /// <summary>
        /// Returns null when the state isn't Default or a dialogue is already running, and callers
        /// test that before adding their listeners. A null program isn't added, so startNode must
        /// exist in a program the runner already holds.
        /// </summary>
        public static DialogueRunner StartDialogue(
            YarnProgram program, string startNode, NPC npc, DialogueType dialogueType)
        {
            if (GameStateManager.GameState != GameState.Default)
            {
                Debug.LogError("Cannot start dialogue when the game is not in the default game state.");
                return null;
            }

            if (DialogueRunnerInstance.IsDialogueRunning)
            {
                Debug.LogError("Cannot run dialogue when a dialogue is already playing");
                return null;
            }
            if (program != null)
            {
                DialogueRunnerInstance.Add(program);
            }

            if (Debug.isDebugBuild)
            {
                YarnToQuatabexDialogueUI.debugLineNumber = 0;
                if (program != null) DebugYarnLineNumberShower.Instance.SetFile(program.name);
            }

            curNpc = npc;

            Transform npcTransform = npc.transform;
            Vector2 npcPos = npcTransform.position;
            Vector2 playerPos;

            if (PlayerController.Instance)
            {
                playerPos = PlayerController.Instance.transform.position;
            }
            else
            {
                playerPos = Vector2.zero;
            }

            // The dialogue box component is expected on the second child of the dialogue UI's
            // transform.
            var dialogueContainer = DialogueRunnerInstance.dialogueUI.transform.GetChild(1)
                .GetComponent<DialogueContainerUI>();
            switch (dialogueType)
            {
                case DialogueType.Blocking:
                    if (Debug.isDebugBuild && program != null)
                    {
                        Debug.Log("Starting Blocking Dialogue: " + program.name);
                    }

                    // Facing is adjusted only when the speaker's name isn't "Player"; each side is
                    // turned along the vector toward the other.
                    if (npc.NpcSettings.npcName != "Player")
                    {
                        if (npc.HumanCommonGfx)
                        {
                            npc.HumanCommonGfx.FacingDirection = playerPos - npcPos;
                        }

                        if (PlayerController.Instance)
                        {
                            PlayerController.Instance.HumanCommonGfx.FacingDirection = npcPos - playerPos;
                        }
                    }

                    GameStateManager.SetGameState(GameState.PlayerInputPaused);
                    ClockManager.Instance.Pause();
                    PlayerController.Instance.canMove = false;
                    InteractionSystem.Instance.canInteract = false;
                        
                    // Midway horizontally and 2 above the higher of the two: NPC (0,0) and player
                    // (4,1) give (2,3). The camera target goes 1 lower at (2,2), while the box is
                    // placed at (2,3).
                    Vector2 camTargetPos = new Vector3(0.5f * (npcPos.x + playerPos.x),
                        Mathf.Max(npcPos.y, playerPos.y) + 2.0f, 0.0f);
                    DialogueCameraTarget.Instance.transform.position = camTargetPos + Vector2.down;
                    // The completion handler reverses this group change only for Blocking
                    // dialogue.
                    MainCinemachineTargetGroup.Instance.AddMember(DialogueCameraTarget.Instance.transform, 5.0f, 1.0f);
                    MainCinemachineTargetGroup.Instance.RemovePlayer();

                    dialogueContainer.CleanDialogue();
                    dialogueContainer.SetCurrentContainerPosition(null, camTargetPos, Vector2.zero);
                    break;
                case DialogueType.NotBlocking:
                    dialogueContainer.CleanDialogue();
                    dialogueContainer.SetCurrentContainerPosition(npcTransform, Vector2.zero,
                        new Vector3(-1.8f, 2.0f));
                    break;
                case DialogueType.Cutscene:
                    GameStateManager.SetGameState(GameState.PlayerInputPaused);
                    ClockManager.Instance.Pause();
                    PlayerController.Instance.canMove = false;
                    InteractionSystem.Instance.canInteract = false;

                    // Same midpoint as Blocking, but the camera group is left unchanged and the
                    // box is anchored to the player.
                    Vector2 innerCamTargetPos = new Vector3(0.5f * (npcPos.x + playerPos.x),
                        Mathf.Max(npcPos.y, playerPos.y) + 2.0f, 0.0f);

                    // This call is necessary because the Cutscene UI is initially inactive
                    dialogueContainer.GenerateInnerDialogue();

                    dialogueContainer.SetCurrentContainerPosition(PlayerController.Instance.transform,
                        innerCamTargetPos, new Vector3(-1.8f, 2.0f));
                    break;
            }

            ((YarnToQuatabexDialogueUI)DialogueRunnerInstance.dialogueUI).dialogueType = dialogueType;
            // The UI's dialogueType is set just above, so both it and the marker flag are in place
            // before the node starts.
            dialogueContainer.blockedByMarker = false;

            GlobalDataManager.Instance.Blackboard.SetValue("Speaker", npc.NpcSettings.npcName);
            DialogueRunnerInstance.StartDialogue(startNode);

            // RemoveAllListeners also drops listeners that callers add to the returned runner, so
            // the next dialogue starts with none.
            DialogueRunnerInstance.onDialogueComplete.AddListener(() =>
            {
                DialogueRunnerInstance.Clear();
                DialogueRunnerInstance.onDialogueComplete.RemoveAllListeners();

                if (dialogueType == DialogueType.Blocking)
                {
                    MainCinemachineTargetGroup.Instance.AddPlayer();
                    MainCinemachineTargetGroup.Instance.RemoveMember(DialogueCameraTarget.Instance.transform);
                }

                GameStateManager.SetGameState(GameState.Default);

                // In the level named "PlayerCamper" the clock stays paused after dialogue.
                if (LevelManager.Instance.CurrentLevelName != "PlayerCamper") ClockManager.Instance.Resume();

                IncreaseNPCDialogueTotalCount(npc.NpcSettings.npcName);
                if (program != null) IncreaseDialogueCount(program);

                // After a Cutscene, canMove stays false, and canInteract is not re-enabled by this
                // handler for any type.
                if (dialogueType != DialogueType.NotBlocking && dialogueType != DialogueType.Cutscene)
                {
                    PlayerController.Instance.canMove = true;
                }
            });
            return DialogueRunnerInstance;
        }
    }
}
