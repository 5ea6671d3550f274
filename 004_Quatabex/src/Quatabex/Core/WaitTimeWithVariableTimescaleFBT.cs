/*
 * A behaviour tree action that adds up frame time scaled by a rate read each frame, and succeeds
 * once the total reaches _duration. OnStart resets the total, so each run waits the full duration.
 */
using CleverCrow.Fluid.BTs.Tasks;
using CleverCrow.Fluid.BTs.Tasks.Actions;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// Waits for a duration of time that flows at a variable rate (e.g. the character's own time scale).
    /// </summary>
    public class WaitTimeWithVariableTimescaleFBT : ActionBase
    {
        private readonly System.Func<float> _timescaleGetter;
        private readonly float _duration;
        private float _elapsed;

        public WaitTimeWithVariableTimescaleFBT(System.Func<float> timescaleGetter, float duration)
        {
            Name = "wait time with variable timescale";
            _timescaleGetter = timescaleGetter;
            _duration = duration;
        }

        protected override void OnStart()
        {
            _elapsed = 0f;
        }

        protected override TaskStatus OnUpdate()
        {
            // With no getter, the rate is 1 and the wait follows ordinary game time.
            float timescale = _timescaleGetter != null ? _timescaleGetter() : 1f;
            // A negative rate counts as zero, so time never runs backward. For example, a duration
            // of 2 at rate 0.5 takes 4 seconds of Time.deltaTime, which itself follows
            // Time.timeScale.
            _elapsed += Time.deltaTime * Mathf.Max(0f, timescale);
            return _elapsed >= _duration ? TaskStatus.Success : TaskStatus.Continue;
        }
    }
}
