/*
 * Counts a duration down by caller-supplied time steps, stopping at zero, and reports whether it
 * has elapsed and what fraction has passed. The caller drives it by passing elapsed time to Tick,
 * and Reset refills it from the current duration.
 */
using System;
using UnityEngine;

namespace Quatabex.Utility
{
    /// <summary>
    /// A class that tracks elapsed time.
    /// </summary>
    public class Timer
    {
        float _duration;
        float _timeLeft;

        public Timer(float duration) : this(duration, duration)
        {
        }

        public Timer(float duration, float timeLeft)
        {
            if (duration < 0)
            {
                throw (new ArgumentException($"Parameter {nameof(duration)} is expected to be non-negative. It was {duration}, instead."));
            }

            if (timeLeft < 0)
            {
                throw (new ArgumentException($"Parameter {nameof(timeLeft)} is expected to be non-negative. It was {timeLeft}, instead."));
            }

            if (timeLeft > duration)
            {
                throw (new ArgumentException("The time left on the timer can't exceed its duration."));
            }

            _duration = duration;
            _timeLeft = timeLeft;
        }

        public void Tick(float deltaTime)
        {
            if (deltaTime < 0)
            {
                throw new ArgumentException($"Parameter {nameof(deltaTime)} is expected to be non-negative. It was {deltaTime} instead.");
            }

            _timeLeft -= deltaTime;
            // The clamp holds the value at exactly 0, which HasElapsed relies on with its exact
            // equality test.
            _timeLeft = Mathf.Max(0, _timeLeft);
        }

        public bool HasElapsed() => _timeLeft == 0;

        public void Reset() => _timeLeft = _duration;

        /// <summary>
        /// Only the duration changes; the time left keeps its value until Reset or Complete.
        /// </summary>
        public void SetDuration(float duration) => _duration = duration;

        public void Complete() => _timeLeft = 0;

        public float NormalizedTime
        {
            get
            {
                // A zero duration would divide by zero, so it counts as fully elapsed.
                if (_duration < float.Epsilon)
                {
                    return 1;
                }

                // For example, duration 2 with 0.5 left gives (2 - 0.5) / 2 = 0.75.
                return (_duration - _timeLeft) / _duration;
            }
        }

        public float TimeLeft => _timeLeft;
    }
}
