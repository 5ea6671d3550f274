using UnityEngine;

namespace Quatabex.Core
{
    public abstract class PosterEffector : MonoBehaviour
    {
        protected PosterEffect effect;

        /// <summary>
        /// Arguments are positional: the first becomes the effect's uniqueID and the second its
        /// posterID.
        /// </summary>
        public abstract PosterEffect CreateEffect(string posterID, string wallableID, int decayDay);

        public virtual void OnEnable()
        {
            // We have to wait until the wallable is posted before this will work.
            PosterWallable wallable = GetComponent<PosterWallable>();
        }
    }
}
