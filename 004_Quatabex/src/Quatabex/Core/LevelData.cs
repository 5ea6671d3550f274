using System;
using System.Collections.Generic;
using UnityEngine;

namespace Quatabex.Core
{
    [Serializable]
    public class LevelData
    {
        // Dynamic Objects are not destroyed. Only removed from containers. Dynamic objects should be
        // given a PersistentObject component script, but do not have to. If they don't, always populate
        // scene with them, or add solution here. They're registered in scene persistent object collections
        public HashSet<Guid> DynamicObjects;
        // this HashSet lasts until GlobalDataManager is reinitialized
        public HashSet<Guid> DestroyedStaticObjects;
    }
}
