using System.Collections.Generic;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// The options under which one customer may be chosen by the <see cref="CustomerSpawnSettings"/>.
    /// </summary>
    [CreateAssetMenu(fileName = "CustomerSelectionSettings.asset", menuName = "Quatabex/Customer Selection Settings")]
    public class CustomerSelectionSettings : ScriptableObject
    {
        public List<CustomerSelectionOption> customerSelectionOptions = new List<CustomerSelectionOption>();
    }
}
