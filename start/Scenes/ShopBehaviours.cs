using Quatabex.Core;
using Quatabex.Utility;
using TMPro;
using UnityEngine;

namespace Quatabex.Start
{
    /// <summary>
    /// The message box: the game posts its messages (Messages.PostMessage: a shelf's tag rules, a late shop...) but
    /// none of its scripts shows them, so the start's HUD shows the last one for its duration (a few seconds when it
    /// has none).
    /// </summary>
    public class MessageBoxView : MonoBehaviour
    {
        [SerializeField] private GameObject box;
        [SerializeField] private TMP_Text titleTMP;
        [SerializeField] private TMP_Text bodyTMP;
        [SerializeField] private float defaultDuration = 4f;

        private int _shownId = -1;
        private float _hideAt;

        private void Awake() => box.SetActive(false);

        private void OnEnable()
        {
            Messages.MessagePosted += Show;
            Messages.MessageCleared += Clear;
        }

        private void OnDisable()
        {
            Messages.MessagePosted -= Show;
            Messages.MessageCleared -= Clear;
        }

        private void Show(int id, string title, string body, float duration)
        {
            _shownId = id;
            titleTMP.text = title;
            bodyTMP.text = body;
            _hideAt = Time.unscaledTime + (duration > 0 ? duration : defaultDuration);
            box.SetActive(true);
        }

        private void Clear(int id)
        {
            if (id == _shownId) box.SetActive(false);
        }

        private void Update()
        {
            if (box.activeSelf && Time.unscaledTime >= _hideAt) box.SetActive(false);
        }
    }

    /// <summary>
    /// A doorway to another level ("SceneName@EntryName"): the player walking in switches level. The game's scripts
    /// hold no such component (DoorAnimation only animates, ShopLevelExit only opens and shuts), so the start's scenes
    /// carry this one in place of the door's scene logic.
    /// </summary>
    public class LevelDoor : MonoBehaviour
    {
        [SerializeField] private string levelPath;

        private void OnTriggerEnter2D(Collider2D other)
        {
            var levels = SingletonFindableMonobehavior<LevelManager>.Instance;
            if (other.CompareTag("Player") && levels && !levels.IsSwitching) levels.SwitchToLevel(levelPath);
        }
    }
}
