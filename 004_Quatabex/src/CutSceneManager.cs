/*
 * Holds the scene's cutscene registry and cutscene state. Cutscenes register under a lower-cased
 * name, and StartCutscene looks them up case-insensitively, logging an error for unknown names. It
 * also exposes the cameras, volume and NPC references, tracks the current cutscene and speaker,
 * and keeps two marker strings that gate input until every blocking marker has been reached.
 */
using ScriptableObjectArchitecture;
using Quatabex.Core;
using System;
using System.Collections.Generic;
using Quatabex.Utility;
using Quatabex.VisualScripting;
using Unity.VisualScripting;
using UnityEngine;
using VikingCrew.Tools.UI;

using UnityEngine.Rendering;
using Cinemachine;
using UnityEngine.Tilemaps;
using UnityEngine.Serialization;

public class CutsceneManager : SingletonFindableMonobehavior<CutsceneManager>
{
    public CinemachineVirtualCamera closeCam;
    public CinemachineVirtualCamera normalCam;
    public CinemachineVirtualCamera wideCam;

    public BoolVariable isFreeCameraVariable;

    public Volume globalVolume;
    public Transform targetObj;
    
    public List<NPC> npcList;

    public NPCCollection nPCsInScene;

    public Cutscene currentCutscene;
    public string currentSpeaker;
    public bool intro = false;
    public string markersBlocking;
    public string markersReached;

    /// <summary>
    /// Each character counts as one marker. Returns true while any blocking marker is missing from
    /// the reached string; for example, blocking "AB" with reached "A" blocks, while reached "BA"
    /// does not. An empty blocking string never blocks.
    /// </summary>
    public bool InputBlockedByMarker()
    {
        foreach (char marker in markersBlocking)
        {
            if (!(markersReached.Contains(marker)))
            {
                return true;
            }
        }

        return false;
    }

    public void ClearMarkers()
    {
        markersBlocking = string.Empty;
        markersReached = string.Empty;

    }
    /// <summary>
    /// Raises the event that the player was teleported at the end of a cutscene
    /// </summary>
    public void PlayerCutsceneTeleported()
    {
        PlayerCutsceneTeleportedEvent.Raise();
    }

    // check if any cutscene is playing
    public bool CutsceneIsPlaying()
    {
        if (currentCutscene != null && currentCutscene.IsRunning)
        {
            return true;
        }
        return false;
    }
    [SerializeField] private GameEvent PlayerCutsceneTeleportedEvent;

    // all cutscenes are registered in the dictionary for easy access through lookup table
    private Dictionary<string, Cutscene> cutscenes;

    // register cutscene
    public void Register(string name, Cutscene cutscene)
    {
        if (cutscenes == null)
        {
            cutscenes = new Dictionary<string, Cutscene>();
        }

        name = name.ToLower();

        // A duplicate name keeps its first registration and is replaced only if that entry has
        // become null, such as a destroyed cutscene.
        if (cutscenes.ContainsKey(name))
        {
            if (cutscenes[name] == null)
            {
                cutscenes[name] = cutscene;
            }
        }
        else
        {
            cutscenes.Add(name, cutscene);
        }
    }


    // start cutscene
    public void StartCutscene(string name)
    {
        Cutscene cutscene = null;
        if (cutscenes != null)
        {
            cutscenes.TryGetValue(name.ToLower(), out cutscene);
        }
        // The implicit bool check also treats a destroyed cutscene as missing.
        if (cutscene)
        {
            cutscene.StartCutscene();
        }
        else
        {
            Debug.LogError($"Invalid cutscene name: {name}. Check yarn file reference name.");
        }
    }
}
