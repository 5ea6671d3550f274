using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// A Guid that identifies this object across loads. A scene object keeps its serialized Guid, or without one gets
    /// a Guid derived from its scene and hierarchy path; a copy made by Instantiate (or a clash) gets a new one, which
    /// the persistence system may replace with the saved one (<see cref="AssignForcedGuid"/>).
    /// </summary>
    public class GuidComponent : MonoBehaviour
    {
        private static readonly Dictionary<Guid, GuidComponent> Registry = new();

        [Tooltip("Stable id of a scene object; empty: derived from the scene and the hierarchy path.")]
        [SerializeField] private string serializedGuid = "";

        private Guid _guid = Guid.Empty;

        /// <summary>The live object with that Guid, if any.</summary>
        public static GuidComponent Find(Guid guid)
        {
            return Registry.TryGetValue(guid, out GuidComponent component) && component ? component : null;
        }

        public Guid GetGuid()
        {
            if (_guid == Guid.Empty)
            {
                CreateGuid();
            }
            return _guid;
        }

        /// <summary>Gives the object a known Guid (a re-instantiated object takes its saved Guid).</summary>
        public void AssignForcedGuid(Guid guid)
        {
            if (guid == Guid.Empty)
            {
                Debug.LogError($"[{nameof(GuidComponent)}]: Cannot assign an empty Guid to {gameObject.name}.", this);
                return;
            }

            Unregister();
            GuidComponent other = Find(guid);
            if (other && other != this)
            {
                Debug.LogWarning($"[{nameof(GuidComponent)}]: Guid {guid} of {other.gameObject.name} is forced onto {gameObject.name}.", this);
            }
            _guid = guid;
            serializedGuid = guid.ToString();
            Registry[guid] = this;
        }

        private void Awake()
        {
            CreateGuid();
        }

        private void OnDestroy()
        {
            Unregister();
        }

        private void CreateGuid()
        {
            if (_guid != Guid.Empty)
                return;

            bool isCopy = gameObject.name.EndsWith("(Clone)", StringComparison.Ordinal);
            if (!Guid.TryParse(serializedGuid, out Guid guid) || guid == Guid.Empty)
            {
                guid = isCopy ? Guid.NewGuid() : PathGuid();
            }

            GuidComponent other = Find(guid);
            if (other && other != this)
            {
                // A copy of an object that is still around: it is a new object.
                guid = Guid.NewGuid();
            }

            _guid = guid;
            serializedGuid = guid.ToString();
            Registry[guid] = this;
        }

        private Guid PathGuid()
        {
            var path = new StringBuilder(gameObject.name);
            for (Transform t = transform.parent; t != null; t = t.parent)
            {
                path.Insert(0, t.name + "/");
            }
            path.Insert(0, gameObject.scene.name + ":");

            using MD5 md5 = MD5.Create();
            return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(path.ToString())));
        }

        private void Unregister()
        {
            if (_guid != Guid.Empty && Registry.TryGetValue(_guid, out GuidComponent registered) && registered == this)
            {
                Registry.Remove(_guid);
            }
        }
    }
}
