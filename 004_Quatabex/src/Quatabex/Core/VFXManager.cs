using FMODUnity;
using Quatabex.Utility;

namespace Quatabex.Core
{
    /// <summary>
    /// The shared sound and visual effect references of the world, such as the sounds of each kind of door.
    /// </summary>
    public class VFXManager : SingletonFindableMonobehavior<VFXManager>
    {
        [UnityEngine.Header("Doors")]
        public EventReference doorOpenER;
        public EventReference doorCloseER;
        public EventReference camperDoorOpenER;
        public EventReference camperDoorCloseER;
        public EventReference slidingDoorOpenER;
        public EventReference slidingDoorCloseER;
    }
}
