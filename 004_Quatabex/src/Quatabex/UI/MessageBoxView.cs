using Quatabex.Utility;
using TMPro;
using UnityEngine;

namespace Quatabex.UI
{
    /// <summary>
    /// The message box: shows the last message posted on the Messages bus (a shelf's tag rules, a late shop...) for
    /// its duration (a few seconds when it has none), until it is cleared.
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
}
