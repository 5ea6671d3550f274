using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// The bubble above a character's head that shows what it is thinking about (an item, a person, a chat...).
    /// </summary>
    public interface IThoughtBubble
    {
        /// <summary>Shows an animated icon (a prefab) for duration seconds (0 or less: until reset).</summary>
        void SetAnimatedIcon(GameObject iconPrefab, float duration, bool showTimer);

        /// <summary>Shows a still icon for duration seconds (0 or less: until reset).</summary>
        void SetSpriteIcon(Sprite icon, float duration, bool showTimer);

        /// <summary>Hides the bubble and removes its icon.</summary>
        void ResetBubble();
    }

    /// <summary>
    /// The scene component behind <see cref="IThoughtBubble"/>: a bubble sprite, an icon renderer or an animated icon
    /// instance, and an optional bar that shrinks while the icon's time runs out.
    /// </summary>
    public class ThoughtBubble : MonoBehaviour, IThoughtBubble
    {
        [Header("References")]
        [SerializeField] private GameObject bubbleRoot;
        [SerializeField] private SpriteRenderer iconRenderer;
        [SerializeField] private Transform animatedIconParent;
        [Tooltip("Scaled along x from 1 to 0 while a timed icon runs out.")]
        [SerializeField] private Transform timerBar;

        private Timer _timer;
        private bool _showTimer;
        private GameObject _animatedIcon;

        private void Awake()
        {
            if (bubbleRoot)
            {
                bubbleRoot.SetActive(false);
            }
        }

        public void SetAnimatedIcon(GameObject iconPrefab, float duration, bool showTimer)
        {
            Show(duration, showTimer);
            if (iconRenderer)
            {
                iconRenderer.enabled = false;
            }

            if (iconPrefab)
            {
                _animatedIcon = Instantiate(iconPrefab, animatedIconParent ? animatedIconParent : transform);
            }
        }

        public void SetSpriteIcon(Sprite icon, float duration, bool showTimer)
        {
            Show(duration, showTimer);
            if (iconRenderer)
            {
                iconRenderer.sprite = icon;
                iconRenderer.enabled = icon;
            }
        }

        public void ResetBubble()
        {
            _timer = null;
            _showTimer = false;
            ClearAnimatedIcon();
            if (iconRenderer)
            {
                iconRenderer.sprite = null;
                iconRenderer.enabled = false;
            }
            if (timerBar)
            {
                timerBar.gameObject.SetActive(false);
            }
            if (bubbleRoot)
            {
                bubbleRoot.SetActive(false);
            }
        }

        private void Show(float duration, bool showTimer)
        {
            ClearAnimatedIcon();
            _timer = duration > 0f ? new Timer(duration) : null;
            _showTimer = showTimer && _timer != null;
            if (bubbleRoot)
            {
                bubbleRoot.SetActive(true);
            }
            if (timerBar)
            {
                timerBar.gameObject.SetActive(_showTimer);
                timerBar.localScale = Vector3.one;
            }
        }

        private void ClearAnimatedIcon()
        {
            if (_animatedIcon)
            {
                Destroy(_animatedIcon);
            }
            _animatedIcon = null;
        }

        private void Update()
        {
            if (_timer == null)
            {
                return;
            }

            _timer.Tick(Time.deltaTime);
            if (_showTimer && timerBar)
            {
                timerBar.localScale = new Vector3(1f - _timer.NormalizedTime, 1f, 1f);
            }
            if (_timer.HasElapsed())
            {
                ResetBubble();
            }
        }
    }
}
