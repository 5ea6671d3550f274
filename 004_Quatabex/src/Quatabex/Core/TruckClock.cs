using TMPro;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// The countdown shown at the truck while it waits to be unloaded. It counts game minutes and tells the
    /// truck delivery that its time is up when it reaches zero.
    /// </summary>
    public class TruckClock : MonoBehaviour
    {
        [Header("References")]
        [SerializeField] private GameObject clockRoot;
        [SerializeField] private TMP_Text timeTMP;
        [SerializeField] private SpriteRenderer fillRenderer;

        [Header("Settings")]
        [SerializeField] private Color normalColor = Color.white;
        [SerializeField] private Color warningColor = Color.red;
        [SerializeField] private int warningMinutes = 15;

        private bool _running;
        private int _durationMinutes;
        private int _elapsedMinutes;
        private int _lastTotalMinutes;

        public bool IsRunning => _running;
        public int RemainingMinutes => Mathf.Max(0, _durationMinutes - _elapsedMinutes);

        private void Awake()
        {
            if (clockRoot)
            {
                clockRoot.SetActive(false);
            }
        }

        /// <summary>
        /// Shows the clock and starts counting down the given number of game minutes.
        /// </summary>
        public void StartClock(int minutes)
        {
            _durationMinutes = Mathf.Max(0, minutes);
            _elapsedMinutes = 0;
            _lastTotalMinutes = ClockManager.Instance.GetTotalMinutes();
            _running = true;
            if (clockRoot)
            {
                clockRoot.SetActive(true);
            }
            UpdateDisplay();
        }

        public void HideClock()
        {
            _running = false;
            if (clockRoot)
            {
                clockRoot.SetActive(false);
            }
        }

        private void Update()
        {
            if (!_running || !ClockManager.Instance)
            {
                return;
            }

            int now = ClockManager.Instance.GetTotalMinutes();
            // A new day restarts the minute count from midnight: count the minutes after it.
            int delta = now >= _lastTotalMinutes ? now - _lastTotalMinutes : now + 24 * 60 - _lastTotalMinutes;
            _lastTotalMinutes = now;
            _elapsedMinutes += delta;
            UpdateDisplay();

            if (_elapsedMinutes >= _durationMinutes)
            {
                _running = false;
                var truck = TruckDeliveryManager.Instance;
                if (truck)
                {
                    truck.TimesUp();
                }
            }
        }

        private void UpdateDisplay()
        {
            int remaining = RemainingMinutes;
            if (timeTMP)
            {
                timeTMP.text = $"{remaining / 60}:{remaining % 60:00}";
                timeTMP.color = remaining <= warningMinutes ? warningColor : normalColor;
            }
            if (fillRenderer)
            {
                float fill = _durationMinutes > 0 ? (float)remaining / _durationMinutes : 0f;
                fillRenderer.transform.localScale = new Vector3(fill, 1f, 1f);
            }
        }
    }
}
