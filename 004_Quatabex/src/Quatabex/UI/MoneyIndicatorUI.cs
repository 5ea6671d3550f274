/*
 * Counts a money display from the value last shown up or down to moneyVar's current value whenever
 * moneyVar notifies its listeners. A coin animation spins and sounds play during the count.
 * UpdateUI restarts the UpdateSlow coroutine, which picks a duration and a peak coin speed from
 * the size of the change. Each frame it then moves the number along an eased curve and spaces the
 * sounds by the coin's current speed. A count that is interrupted continues from the number
 * currently on screen.
 */
using System.Collections;
using Quatabex.Utility;
using TMPro;
using UnityEngine;
using ScriptableObjectArchitecture;
using static Quatabex.Utility.Easing;
using FMODUnity;

namespace Quatabex.UI
{
    public class MoneyIndicatorUI : MonoBehaviour
    {
        [Header("References")]
        [SerializeField] private TextMeshProUGUI tmp;
        [SerializeField] private Animator coinAnim;

        [Header("Asset References")]
        [SerializeField] private IntVariable moneyVar;

        private int displayedMoney;
        private Coroutine updateRoutine;

        [Header("Base Coin Settings")]
        [SerializeField] private float coinSpeedBase = 3f;
        [SerializeField] private float coinSpeedMultiplyer = 1f;

        [Header("Duration Scaling")]
        [SerializeField] private float minDuration = 1.25f;
        [SerializeField] private float maxDuration = 2.5f;

        [Header("Animation Speed Scaling")]
        [SerializeField] private float minPeakAnimSpeed = 8f;
        [SerializeField] private float maxPeakAnimSpeed = 30f;

        [Header("Sound Tuning (Based on Animation Speed)")]
        [SerializeField] private float soundSpeedMultiplier = 1f; // Higher = faster sound playback
        [SerializeField] private float minPlayInterval = 0.05f;
        [SerializeField] private float maxPlayInterval = 0.4f;

        [Header("Easing")]
        [SerializeField] private Easing.Type easeType;

        [Header("FMOD Events")]
        public EventReference moneyCountingER;
        public EventReference moneyDecreaseER;

        /// <summary>
        /// Snaps the text to the current value before subscribing, so only later changes animate.
        /// </summary>
        private void OnEnable()
        {
            displayedMoney = moneyVar;
            tmp.text = displayedMoney.ToString();

            moneyVar.AddListener(UpdateUI);
        }

        private void OnDisable()
        {
            moneyVar.RemoveListener(UpdateUI);
        }

        private void Start()
        {
            displayedMoney = moneyVar;
            tmp.text = displayedMoney.ToString();
        }

        /// <summary>
        /// Stopping the running count first keeps two coroutines from writing the text at once.
        /// </summary>
        private void UpdateUI()
        {
            if (updateRoutine != null)
                StopCoroutine(updateRoutine);
            updateRoutine = StartCoroutine(UpdateSlow());
        }

        private IEnumerator UpdateSlow()
        {
            int startMoney = displayedMoney;
            int endMoney = moneyVar;
            int moneyDiff = Mathf.Abs(endMoney - startMoney);
            int rawDiff = endMoney - startMoney;

            bool isDecreasing = rawDiff < 0;

            // Changes of 200 or more use the longest duration and highest peak speed. With the
            // default fields, a change of 100 gives t = 0.5, a duration of 1.875 s and a peak coin
            // speed of 19.
            float t = Mathf.Clamp01(moneyDiff / 200f);

            float duration = Mathf.Lerp(minDuration, maxDuration, t);
            float peakAnimSpeed = Mathf.Lerp(minPeakAnimSpeed, maxPeakAnimSpeed, t);

            float timer = 0f;
            float soundTimer = 0f;

            coinAnim.SetBool("Spinning", true);
            coinAnim.speed = coinSpeedBase;

            while (timer < duration)
            {
                // Unscaled time keeps the count moving even when Time.timeScale is 0.
                timer += Time.unscaledDeltaTime;

                float progress = Ease(Num.Map(timer, duration), easeType);
                // Progress 0.01 s earlier. The difference, times 100 and coinSpeedMultiplyer,
                // tracks how fast the eased value is changing. It raises the coin speed above
                // coinSpeedBase, capped at the peak.
                float prevProgress = Ease(Num.Map(Mathf.Max(timer - 0.01f, 0f), duration), easeType);

                float deltaProg = Mathf.Abs(progress - prevProgress) * 100f * coinSpeedMultiplyer;

                float newCoinSpeed = Mathf.Min(coinSpeedBase + deltaProg, peakAnimSpeed);
                coinAnim.speed = newCoinSpeed;

                // Prevent division by zero
                float epsilon = 0.01f;
                float animSpeedForSound = coinAnim.speed * soundSpeedMultiplier + epsilon;

                // Inverse mapping: higher animation speed = shorter interval
                float playInterval = 1f / animSpeedForSound;

                // Clamp for safety
                playInterval = Mathf.Clamp(playInterval, minPlayInterval, maxPlayInterval);

                soundTimer += Time.unscaledDeltaTime;

                // With the default fields, a coin speed of 3 gives an interval of about 0.33 s. A
                // speed of 30 would give 0.033 s, which is clamped to 0.05 s.
                if (soundTimer >= playInterval)
                {
                    if (isDecreasing)
                    {
                        // The decrease sound is skipped when no event is assigned, while the
                        // counting sound is always played.
                        if (!moneyDecreaseER.IsNull)
                        {
                            RuntimeManager.PlayOneShot(moneyDecreaseER);
                        }
                    }
                    else
                    {
                        RuntimeManager.PlayOneShot(moneyCountingER);
                    }
                    soundTimer = 0f;
                }

                // The spinning flag is cleared once eased progress passes 0.95, before the loop
                // ends.
                if (progress > 0.95f && coinAnim.GetBool("Spinning"))
                    coinAnim.SetBool("Spinning", false);

                displayedMoney = startMoney + Mathf.RoundToInt(progress * rawDiff);

                // Rounding can step past the target, so the value is held at endMoney in the
                // direction of travel.
                if ((rawDiff > 0 && displayedMoney > endMoney) || (rawDiff < 0 && displayedMoney < endMoney))
                    displayedMoney = endMoney;

                tmp.text = displayedMoney.ToString();
                yield return null;
            }
        }
    }
}
