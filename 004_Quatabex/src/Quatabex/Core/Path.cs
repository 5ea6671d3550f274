using System;
using System.Collections.Generic;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// One leg of an NPC's schedule: the segments it runs in order, from its start time on.
    /// A path may enter the scene with its first segment and leave it with its last one.
    /// </summary>
    [Serializable]
    public class Path
    {
        public int startH;
        public int startM;
        public bool hasEntry;
        public bool hasExit;
        [Tooltip("Start over at the first segment after the last one.")]
        public bool looping;
        [SerializeReference] public List<Segment> segments = new List<Segment>();

        [NonSerialized] public int curIndex;
    }
}
