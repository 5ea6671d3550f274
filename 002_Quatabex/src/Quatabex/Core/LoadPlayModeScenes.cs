/*
 * Holds the path of the scene to make active; OnSceneLoadCompleted, shaped as an AsyncOperation
 * completed callback, looks that scene up by path and sets it active if it is valid.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Quatabex.Core
{ 
    public class LoadPlayModeScenes : MonoBehaviour
    {
        string _scenesToLoadString;
        string _activeScenePath;

        private void OnSceneLoadCompleted(AsyncOperation obj)
        {
            var sceneToSetAsActive = SceneManager.GetSceneByPath(_activeScenePath);

            if (sceneToSetAsActive.IsValid())
            {
                SceneManager.SetActiveScene(sceneToSetAsActive);
            }
        }
    }
}
