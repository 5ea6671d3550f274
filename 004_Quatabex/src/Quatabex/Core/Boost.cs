using System;

namespace Quatabex.Core
{
    /// <summary>
    /// An effect applied to a placeable (kept in its <see cref="BoostContainer"/>), shown by its name.
    /// </summary>
    [Serializable]
    public class Boost
    {
        public string boostName;
    }
}
