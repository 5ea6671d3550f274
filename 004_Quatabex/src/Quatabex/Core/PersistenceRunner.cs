using UnityEngine;

namespace Quatabex.Core
{
    // used to run coroutines of Persistence System without extra/redundant DontDestroyOnLoad objects
    public class PersistenceRunner : MonoBehaviour
    {
        [Header("References")]
        [SerializeField] private PersistenceSystem persistenceSystem;

        private void Awake()
        {
            // will not affect static Persistence System object settings, like inspector serializations & SO references
            persistenceSystem.BindRunner(this);
        }
    }
}
