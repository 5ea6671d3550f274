/*
 * Plays background music through a single FMOD emitter. A track is chosen by a name, matched
 * case-insensitively against a configured list, or by a raw event path. Switching stops the
 * emitter, swaps its event reference, plays again and records the name in CurrentTrack. An empty
 * name or "none" stops the music and clears CurrentTrack, and the starting track, if any, is
 * switched to at Start.
 */
using System;
using System.Collections.Generic;
using FMODUnity;
using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// Plays the background music: one track at a time, switched by name (e.g. from the dialogue).
    /// </summary>
    public class MusicManager : SingletonFindableMonobehavior<MusicManager>
    {
        [Serializable]
        public class MusicTrack
        {
            public string name;
            public EventReference eventReference;
        }

        public const string Silence = "none";

        [SerializeField] private StudioEventEmitter musicEmitter;
        [SerializeField] private List<MusicTrack> tracks = new List<MusicTrack>();
        [Tooltip("Track played at start. Empty: none.")]
        [SerializeField] private string startingTrack;

        public string CurrentTrack { get; private set; } = "";

        private void Start()
        {
            if (!string.IsNullOrEmpty(startingTrack))
            {
                SwitchMusic(startingTrack);
            }
        }

        /// <summary>
        /// Plays the track of that name (or an FMOD event path "event:/..."), stopping the one playing;
        /// "none" stops the music.
        /// </summary>
        public void SwitchMusic(string trackName)
        {
            if (!musicEmitter)
            {
                Debug.LogError($"[{nameof(MusicManager)}] No music emitter.");
                return;
            }

            // Null is treated as an empty name, so it stops the music just as "none" does.
            trackName = (trackName ?? "").Trim();
            if (trackName.Length == 0 || string.Equals(trackName, Silence, StringComparison.OrdinalIgnoreCase))
            {
                musicEmitter.Stop();
                CurrentTrack = "";
                return;
            }

            // Asking for the track that is already playing does nothing, so the track doesn't
            // restart; if the emitter has stopped on its own, the same track is started again.
            if (string.Equals(trackName, CurrentTrack, StringComparison.OrdinalIgnoreCase) && musicEmitter.IsPlaying())
            {
                return;
            }

            EventReference eventReference;
            // A configured name wins over an event path: a list entry whose name looks like
            // "event:/..." uses that entry's own reference.
            MusicTrack track = tracks.Find(t => string.Equals(t.name, trackName, StringComparison.OrdinalIgnoreCase));
            if (track != null)
            {
                eventReference = track.eventReference;
            }
            else if (trackName.StartsWith("event:/", StringComparison.Ordinal))
            {
                // Only names starting with "event:/", compared case-sensitively, are treated as
                // FMOD paths; any other unknown name is logged and leaves the current music
                // playing.
                eventReference = RuntimeManager.PathToEventReference(trackName);
            }
            else
            {
                Debug.LogError($"[{nameof(MusicManager)}] Unknown music track: {trackName}.");
                return;
            }

            musicEmitter.Stop();
            musicEmitter.EventReference = eventReference;
            musicEmitter.Play();
            // Stores the list's spelling of the name when it matched, otherwise the given path, so
            // later comparisons see the same text.
            CurrentTrack = track != null ? track.name : trackName;
        }
    }
}
