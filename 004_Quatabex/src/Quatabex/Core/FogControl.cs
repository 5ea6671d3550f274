using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// The fog over the outdoor levels: FogValue rises toward full density while the weather is foggy (or the
    /// contaminated fog is on) and thins out otherwise. The fog overlay shows it.
    /// </summary>
    public class FogControl : SingletonFindableMonobehavior<FogControl>
    {
        [Tooltip("Optional: the fog overlay, whose opacity follows the fog.")]
        [SerializeField] private SpriteRenderer fogOverlay;
        [SerializeField] private float maxOverlayAlpha = 0.6f;
        [Tooltip("Fog density change per second.")]
        [SerializeField] private float fadeSpeed = 0.25f;

        public float FogValue { get; private set; }

        private void Start()
        {
            // A level starts with the fog already settled
            FogValue = TargetFogValue();
            ApplyToOverlay();
        }

        private void Update()
        {
            float target = TargetFogValue();
            float step = fadeSpeed * Time.deltaTime;
            FogValue = target > FogValue ? Mathf.Min(FogValue + step, target) : Mathf.Max(FogValue - step, target);
            ApplyToOverlay();
        }

        private static float TargetFogValue()
        {
            var weatherManager = SingletonFindableMonobehavior<WeatherManager>.Instance;
            return weatherManager && weatherManager.HasFog ? 1f : 0f;
        }

        private void ApplyToOverlay()
        {
            if (!fogOverlay) return;
            Color color = fogOverlay.color;
            color.a = FogValue * maxOverlayAlpha;
            fogOverlay.color = color;
        }
    }
}
