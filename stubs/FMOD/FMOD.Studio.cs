// Stand-in for the FMOD Studio low-level C# API (not available here): event instances on a sound device where
// nothing is heard; start prints `[sound] path`, parameters, volume, pause and 3D position are held.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace FMOD
{
    /// <summary>
    /// Only four codes exist here and their numbers differ from FMOD's RESULT, which has many more
    /// codes, so a code cast to int does not match FMOD.
    /// </summary>
    public enum RESULT { OK, ERR_INVALID_HANDLE, ERR_INVALID_PARAM, ERR_EVENT_NOTFOUND }

    [Serializable]
    public struct GUID : IEquatable<GUID>
    {
        public int Data1, Data2, Data3, Data4;

        public GUID(System.Guid guid)
        {
            var b = guid.ToByteArray();
            Data1 = BitConverter.ToInt32(b, 0); Data2 = BitConverter.ToInt32(b, 4);
            Data3 = BitConverter.ToInt32(b, 8); Data4 = BitConverter.ToInt32(b, 12);
        }

        public bool IsNull => Data1 == 0 && Data2 == 0 && Data3 == 0 && Data4 == 0;
        public bool Equals(GUID o) => Data1 == o.Data1 && Data2 == o.Data2 && Data3 == o.Data3 && Data4 == o.Data4;
        public override bool Equals(object obj) => obj is GUID g && Equals(g);
        public override int GetHashCode() => HashCode.Combine(Data1, Data2, Data3, Data4);
        public static bool operator ==(GUID a, GUID b) => a.Equals(b);
        public static bool operator !=(GUID a, GUID b) => !a.Equals(b);

        public override string ToString()
        {
            var b = new byte[16];
            BitConverter.GetBytes(Data1).CopyTo(b, 0); BitConverter.GetBytes(Data2).CopyTo(b, 4);
            BitConverter.GetBytes(Data3).CopyTo(b, 8); BitConverter.GetBytes(Data4).CopyTo(b, 12);
            return "{" + new System.Guid(b) + "}";
        }
    }

    public struct VECTOR { public float x, y, z; }

    public struct ATTRIBUTES_3D { public VECTOR position, velocity, forward, up; }
}

namespace FMOD.Studio
{
    public enum PLAYBACK_STATE { PLAYING, SUSTAINING, STOPPED, STARTING, STOPPING }
    public enum STOP_MODE { ALLOWFADEOUT, IMMEDIATE }

    /// <summary>What an event instance holds; the handle struct below points at it.</summary>
    internal sealed class Playback
    {
        public string Path;
        public float Length;                 // seconds; 0 = plays until stopped
        public readonly Dictionary<string, float> Parameters = new();
        public float Volume = 1f;
        public bool Paused, Released;
        public ATTRIBUTES_3D Attributes;
        bool _playing;
        double _start, _pausedSince = -1, _pausedTotal;

        static double Now => Time.realtimeSinceStartupAsDouble;   // FMOD runs on real time, not scaled time

        public void Start()
        {
            Console.WriteLine("[sound] " + Path);
            _playing = true;
            _start = Now;
            _pausedTotal = 0;
            _pausedSince = Paused ? Now : -1;
        }

        public void Stop() => _playing = false;

        public void SetPaused(bool paused)
        {
            if (paused && _pausedSince < 0) _pausedSince = Now;
            else if (!paused && _pausedSince >= 0) { _pausedTotal += Now - _pausedSince; _pausedSince = -1; }
            Paused = paused;
        }

        public PLAYBACK_STATE State
        {
            get
            {
                if (_playing && Length > 0 && (_pausedSince >= 0 ? _pausedSince : Now) - _start - _pausedTotal >= Length) Stop();
                // This stub only ever reports PLAYING or STOPPED, unlike FMOD, which also reports
                // STARTING right after start and STOPPING during a fadeout.
                return _playing ? PLAYBACK_STATE.PLAYING : PLAYBACK_STATE.STOPPED;
            }
        }

        public void Release() => Released = true;

        /// <summary>A released instance is freed once it has stopped.</summary>
        public bool Alive => !(Released && State == PLAYBACK_STATE.STOPPED);
    }

    public struct EventInstance
    {
        internal Playback playback;

        internal EventInstance(Playback p) { playback = p; }

        public bool isValid() => playback != null && playback.Alive;
        public void clearHandle() => playback = null;

        RESULT Do(Action<Playback> action)
        {
            if (!isValid()) return RESULT.ERR_INVALID_HANDLE;
            action(playback);
            return RESULT.OK;
        }

        public RESULT start() => Do(p => p.Start());
        /// <summary>
        /// The mode is ignored in this stub and the instance stops at once, unlike FMOD, where
        /// ALLOWFADEOUT lets fadeouts play out first.
        /// </summary>
        public RESULT stop(STOP_MODE mode) => Do(p => p.Stop());
        public RESULT release() => Do(p => p.Release());
        public RESULT setPaused(bool paused) => Do(p => p.SetPaused(paused));
        public RESULT setVolume(float volume) => Do(p => p.Volume = volume);
        public RESULT set3DAttributes(ATTRIBUTES_3D attributes) => Do(p => p.Attributes = attributes);
        public RESULT setParameterByName(string name, float value, bool ignoreseekspeed = false)
            => name == null ? RESULT.ERR_INVALID_PARAM : Do(p => p.Parameters[name] = value);

        public RESULT getPaused(out bool paused)
        {
            paused = isValid() && playback.Paused;
            return isValid() ? RESULT.OK : RESULT.ERR_INVALID_HANDLE;
        }

        public RESULT getVolume(out float volume)
        {
            volume = isValid() ? playback.Volume : 0f;
            return isValid() ? RESULT.OK : RESULT.ERR_INVALID_HANDLE;
        }

        public RESULT getPlaybackState(out PLAYBACK_STATE state)
        {
            state = isValid() ? playback.State : PLAYBACK_STATE.STOPPED;
            return isValid() ? RESULT.OK : RESULT.ERR_INVALID_HANDLE;
        }

        public RESULT get3DAttributes(out ATTRIBUTES_3D attributes)
        {
            attributes = isValid() ? playback.Attributes : default;
            return isValid() ? RESULT.OK : RESULT.ERR_INVALID_HANDLE;
        }

        public RESULT getParameterByName(string name, out float value) => getParameterByName(name, out value, out _);

        public RESULT getParameterByName(string name, out float value, out float finalvalue)
        {
            value = finalvalue = 0f;
            if (!isValid()) return RESULT.ERR_INVALID_HANDLE;
            if (name == null || !playback.Parameters.TryGetValue(name, out value)) return RESULT.ERR_EVENT_NOTFOUND;
            finalvalue = value;
            return RESULT.OK;
        }
    }
}
