using System.Collections.Generic;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// A region of the world that can hand out candidate positions, e.g. to spawn placeables in.
    /// </summary>
    public interface IArea
    {
        /// <summary>World positions of the grid cell centers inside the area.</summary>
        IEnumerable<Vector2> GetWorldPositions();
    }
}
