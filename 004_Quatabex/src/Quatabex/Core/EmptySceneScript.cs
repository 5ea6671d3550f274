/*
 * Waits two real-time seconds after Start, so timescale has no effect, then runs the level
 * manager's unload-to-main-menu coroutine until it finishes.
 */
using System.Collections;
using Quatabex.Utility;

namespace Quatabex.Core
{
    public class EmptySceneScript : SingletonFindableMonobehavior<EmptySceneScript>
    {
        public void Start()
        {
            StartCoroutine(UnloadToMainMenuCoroutine());
        }

        private IEnumerator UnloadToMainMenuCoroutine()
        {
            yield return new UnityEngine.WaitForSecondsRealtime(2f);
            yield return StartCoroutine(LevelManager.Instance.ContinueUnloadingToMainMenu());
        }
    }
}
