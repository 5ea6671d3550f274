// Stand-in for FMOD for Unity (FMODUnity, not available here): RuntimeManager, EventReference and StudioEventEmitter
// on a sound device where nothing is heard; one-shots and emitter plays print `[sound] path`.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using FMOD.Studio;
using UnityEngine;

namespace FMODUnity
{
    [Serializable]
    public struct EventReference
    {
        public FMOD.GUID Guid;
        public string Path;

        public bool IsNull => Guid.IsNull && string.IsNullOrEmpty(Path);

        /// <summary>A reference to the event at this path (the GUID is derived from the path).</summary>
        public static EventReference Find(string path)
            => string.IsNullOrEmpty(path) ? default : new EventReference { Path = path, Guid = RuntimeManager.PathToGUID(path) };

        public override string ToString() => $"{Guid} ({Path})";
    }

    public class EventNotFoundException : Exception
    {
        public FMOD.GUID Guid;
        public string Path;

        public EventNotFoundException(string path) : base("[FMOD] Event not found: " + path) { Path = path; }
        public EventNotFoundException(FMOD.GUID guid) : base("[FMOD] Event not found: " + guid) { Guid = guid; }
        public EventNotFoundException(EventReference eventReference)
            : base("[FMOD] Event not found: " + eventReference) { Guid = eventReference.Guid; Path = eventReference.Path; }
    }

    public static class RuntimeUtils
    {
        public static FMOD.VECTOR ToFMODVector(this Vector3 v) => new FMOD.VECTOR { x = v.x, y = v.y, z = v.z };

        public static FMOD.ATTRIBUTES_3D To3DAttributes(this Vector3 position) => new FMOD.ATTRIBUTES_3D
        {
            position = position.ToFMODVector(),
            forward = Vector3.forward.ToFMODVector(),
            up = Vector3.up.ToFMODVector()
        };

        /// <summary>
        /// This stub uses world forward and up and ignores the rotation, unlike FMOD for Unity,
        /// which uses transform.forward and transform.up.
        /// </summary>
        public static FMOD.ATTRIBUTES_3D To3DAttributes(this Transform transform) => transform.position.To3DAttributes();
        public static FMOD.ATTRIBUTES_3D To3DAttributes(this GameObject go) => go.transform.To3DAttributes();
    }

    /// <summary>The FMOD system. The banks are the registered events plus any path under event:/ or snapshot:/.</summary>
    public class RuntimeManager : MonoBehaviour
    {
        static readonly Dictionary<FMOD.GUID, (string path, float length)> Events = new();

        /// <summary>Registers an event of the bank, with its length in seconds (0 = plays until stopped).</summary>
        public static EventReference RegisterEvent(string path, float length = 0f)
        {
            var reference = EventReference.Find(path);
            Events[reference.Guid] = (path, length);
            return reference;
        }

        public static FMOD.GUID PathToGUID(string path)
        {
            if (string.IsNullOrEmpty(path)) throw new EventNotFoundException(path);
            if (path.StartsWith("{") && System.Guid.TryParse(path, out var g)) return new FMOD.GUID(g);
            // Any other nonempty path is hashed into a GUID and never throws, unlike FMOD for
            // Unity, which looks the path up in the loaded banks and throws EventNotFoundException
            // if it is absent.
            return new FMOD.GUID(new System.Guid(MD5.HashData(Encoding.UTF8.GetBytes(path))));
        }

        /// <summary>A reference to the path; an event not in the banks shows only when it is played.</summary>
        public static EventReference PathToEventReference(string path) => EventReference.Find(path);

        /// <summary>The event's path and length, or EventNotFoundException.</summary>
        static (string path, float length) Lookup(EventReference reference)
        {
            if (!reference.Guid.IsNull && Events.TryGetValue(reference.Guid, out var known)) return known;
            var path = reference.Path;
            // Unregistered event:/ or snapshot:/ paths are accepted with length 0, unlike FMOD for
            // Unity, which throws for events missing from the banks.
            if (!string.IsNullOrEmpty(path) && (path.StartsWith("event:/") || path.StartsWith("snapshot:/"))) return (path, 0f);
            throw new EventNotFoundException(reference);
        }

        public static EventInstance CreateInstance(EventReference eventReference)
        {
            var (path, length) = Lookup(eventReference);
            return new EventInstance(new Playback { Path = path, Length = length });
        }

        public static EventInstance CreateInstance(string path) => CreateInstance(EventReference.Find(path));

        public static void PlayOneShot(EventReference eventReference, Vector3 position = default)
        {
            try
            {
                var instance = CreateInstance(eventReference);
                instance.set3DAttributes(position.To3DAttributes());
                instance.start();
                instance.release();
            }
            catch (EventNotFoundException)
            {
                Debug.LogWarning("[FMOD] Event not found: " + eventReference);
            }
        }

        public static void PlayOneShot(string path, Vector3 position = default) => PlayOneShot(EventReference.Find(path), position);
    }

    public class StudioEventEmitter : MonoBehaviour
    {
        public EventReference EventReference;
        [Obsolete("Use the EventReference field instead")]
        public string Event = "";
        public bool AllowFadeout = true;

        readonly Dictionary<string, float> _parameters = new();
        EventInstance _instance;

        public EventInstance EventInstance => _instance;

        public void Play()
        {
            if (EventReference.IsNull) return;
            if (_instance.isValid() && _instance.playback.Path != EventReference.Path && !string.IsNullOrEmpty(EventReference.Path))
            {
                _instance.stop(STOP_MODE.IMMEDIATE);
                _instance.release();
            }
            if (!_instance.isValid())
            {
                _instance = RuntimeManager.CreateInstance(EventReference);
                foreach (var p in _parameters) _instance.setParameterByName(p.Key, p.Value);
            }
            // The position is set once per Play and later moves are not followed, unlike FMOD for
            // Unity, which attaches the instance to the GameObject.
            _instance.set3DAttributes(transform.To3DAttributes());
            _instance.start();
        }

        public void Stop()
        {
            if (!_instance.isValid()) return;
            _instance.stop(AllowFadeout ? STOP_MODE.ALLOWFADEOUT : STOP_MODE.IMMEDIATE);
            _instance.release();
            _instance.clearHandle();
        }

        public bool IsPlaying()
            => _instance.isValid() && _instance.getPlaybackState(out var state) == FMOD.RESULT.OK && state != PLAYBACK_STATE.STOPPED;

        public void SetParameter(string name, float value, bool ignoreseekspeed = false)
        {
            _parameters[name] = value;
            if (_instance.isValid()) _instance.setParameterByName(name, value, ignoreseekspeed);
        }

        void OnDestroy()
        {
            if (!_instance.isValid()) return;
            _instance.stop(STOP_MODE.IMMEDIATE);
            _instance.release();
        }
    }
}
