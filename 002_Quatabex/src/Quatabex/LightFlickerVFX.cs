/*
 * Animates a 2D light in one of two modes chosen in the inspector. Fire varies the outer radius
 * every frame with Perlin noise. Fluorescent turns the light off by setting its color fully
 * transparent whenever the noise dips below flickerChance, and coroutines handle the off and on
 * timing. Update and the coroutines share the currentlyOff and beenBelowRange flags, which keep
 * one flicker running at a time and allow one flicker per dip in the noise.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Rendering.Universal;

namespace Quatabex
{
    public class LightFlickerVFX : MonoBehaviour
    {
        [SerializeField] private flickerTypes type;
        [SerializeField] private float flickerSpeed;
        [SerializeField] private float flickerScale;
        [SerializeField] private Light2D lightSource;
        [SerializeField] private float flickerChance;
        [SerializeField] private float flickerMinTime;
        [SerializeField] private float flickerMaxTime;
        
        private float outerRadius;
        private float scaledOuterRadius;
        private float randomStart;
        private Color originalColor;
        private bool currentlyOff;

        private Color transparentColor = new Color(0, 0, 0, 0);
        private bool beenBelowRange = true;

        private void Start()
        {
            outerRadius = lightSource.pointLightOuterRadius;
            // A random time offset keeps several lights from flickering in sync.
            randomStart = Random.Range(0f, 20000f);
            originalColor = lightSource.color;

            switch (type)
            {
                case flickerTypes.Fire:
                    // Perlin noise is roughly 0 to 1, so the radius stays between about
                    // outerRadius and outerRadius + flickerScale. With radius 2, scale 0.5 and
                    // noise 0.4, it becomes 2.2.
                    scaledOuterRadius = outerRadius + 
                                        Mathf.PerlinNoise((Time.time + randomStart) * flickerSpeed, 0) * flickerScale;
                    lightSource.pointLightOuterRadius = scaledOuterRadius;
                    break;

                case flickerTypes.Fluorescent:
                    if (Mathf.PerlinNoise((Time.time + randomStart) * flickerSpeed, flickerSpeed) < flickerChance && !currentlyOff)
                    {
                        currentlyOff = true;
                        StartCoroutine(FlickerAtStart());
                    }
                    break;
            }
        }

        private void Update()
        {
            switch (type)
            {
                case flickerTypes.Fire:
                    scaledOuterRadius = outerRadius + 
                                        Mathf.PerlinNoise((Time.time + randomStart) * flickerSpeed, 0) * flickerScale;
                    lightSource.pointLightOuterRadius = scaledOuterRadius;
                    break;

                case flickerTypes.Fluorescent:
                    // beenBelowRange is cleared after each flicker and set again only when the
                    // noise rises above flickerChance while the light is on. A long dip below the
                    // threshold therefore causes one flicker, not a chain.
                    if (beenBelowRange && Mathf.PerlinNoise((Time.time + randomStart) * flickerSpeed, flickerSpeed) < flickerChance && !currentlyOff)
                    {
                        currentlyOff = true;
                        StartCoroutine(TurnOffRandomTime());
                    }
                    else if (Mathf.PerlinNoise((Time.time + randomStart) * flickerSpeed, flickerSpeed) > flickerChance && !currentlyOff)
                        beenBelowRange = true;
                    break;
            }
        }

        private IEnumerator TurnOffRandomTime()
        {
            lightSource.color = transparentColor;
            yield return new WaitForSeconds(Random.Range(flickerMinTime, flickerMaxTime));
            lightSource.color = originalColor;
            // This second wait keeps the light on for a while before another flicker can start.
            yield return new WaitForSeconds(Random.Range(flickerMinTime, flickerMaxTime));
            currentlyOff = false;
            beenBelowRange = false;
        }

        private IEnumerator FlickerAtStart()
        {
            // Integer Random.Range excludes its upper bound, which gives 0 to 3 quick flickers.
            // Each one is off for a quarter of a random interval and on for an eighth.
            int flickerCount = Random.Range(0, 4);
            for (int i = 0; i < flickerCount; i++)
            {
                lightSource.color = transparentColor;
                yield return new WaitForSeconds(Random.Range(flickerMinTime, flickerMaxTime) / 4);
                lightSource.color = originalColor;
                yield return new WaitForSeconds(Random.Range(flickerMinTime, flickerMaxTime) / 8);
            }
            currentlyOff = false; 
            beenBelowRange = false;
        }

        private enum flickerTypes
        {
            Fire,
            Fluorescent
        };
    }
}
