// Stand-in for UnityEngine's LayerMask (Unity engine is not available here).
using System;

namespace UnityEngine
{
    // A 32-bit field with one bit per layer.
    [Serializable]
    public struct LayerMask
    {
        [SerializeField] private int m_Mask;

        public int value { get => m_Mask; set => m_Mask = value; }

        public static implicit operator int(LayerMask mask) => mask.m_Mask;
        public static implicit operator LayerMask(int intVal) => new LayerMask { m_Mask = intVal };
    }
}
