/*
 * Base save record for every persistent object: name, prefab address, 2D position and rotation
 * about Z.
 */
using System;
using UnityEngine;

namespace Quatabex.Core
{
    [Serializable]
    public class PersistentObjectData
    {
        public string name;
        public string prefabAddress; // used to re-instantiate
        public Vector2 position;
        public float zRotation;
    }
}
