/*
 * Base for all tutorials: holds the id and the started/completed flags other code reads, plus the
 * completion event. Each instance registers itself with the tutorial manager in Start.
 */
using UnityEngine;
using UnityEngine.Events;
using Quatabex.Utility;

namespace Quatabex.Core
{
    public abstract class Tutorial : MonoBehaviour
    {
        [SerializeField] private string stringId = "__STRING_ID__";

        public string StringId
        {
            get { return stringId; }
        }

        /// <summary>
        /// Public and writable; subclasses and outside code such as triggers read these flags to
        /// decide whether start or completion still applies.
        /// </summary>
        public bool isCompleted;
        public bool isStarted;
        [SerializeField] protected UnityEvent tutorialCompleted;

        public abstract void StartTutorial();
        public abstract void CompleteTutorial();

        /// <summary>
        /// Runs after every Awake, so the manager singleton is looked up once all objects have been
        /// initialised.
        /// </summary>
        private void Start()
        {
            SingletonFindableMonobehavior<TutorialManager>.Instance.RegisterTutorial(this);
        }
    }
}
