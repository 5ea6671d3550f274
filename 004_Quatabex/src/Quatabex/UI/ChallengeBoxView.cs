/*
 * Subscribes Show to the static Challenges.ChallengePosted event while enabled. Each post fills
 * both texts, sets a hide deadline and shows the box, and Update hides the box again once the
 * deadline passes.
 */
using Quatabex.Utility;
using TMPro;
using UnityEngine;

namespace Quatabex.UI
{
    /// <summary>
    /// The challenge banner: shows the last challenge reached (Challenges.PostChallenge) with its reward for a few
    /// seconds.
    /// </summary>
    public class ChallengeBoxView : MonoBehaviour
    {
        [SerializeField] private GameObject box;
        [SerializeField] private TMP_Text textTMP;
        [SerializeField] private TMP_Text rewardTMP;
        [SerializeField] private float duration = 5f;

        private float _hideAt;

        private void Awake() => box.SetActive(false);

        private void OnEnable() => Challenges.ChallengePosted += Show;

        private void OnDisable() => Challenges.ChallengePosted -= Show;

        private void Show(int id, string text, int reward)
        {
            textTMP.text = text;
            rewardTMP.text = "+" + reward;
            // Unscaled time keeps the countdown running while timeScale is zero. A second post
            // during display restarts the full duration.
            _hideAt = Time.unscaledTime + duration;
            box.SetActive(true);
        }

        private void Update()
        {
            if (box.activeSelf && Time.unscaledTime >= _hideAt) box.SetActive(false);
        }
    }
}
