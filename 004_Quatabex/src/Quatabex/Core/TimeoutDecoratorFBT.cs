using CleverCrow.Fluid.BTs.Decorators;
using CleverCrow.Fluid.BTs.Tasks;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// Gives its child a limited (game) time to finish: past it, the child is stopped and the decorator fails.
    /// </summary>
    public class TimeoutDecoratorFBT : DecoratorBase
    {
        private readonly float _duration;
        private float _elapsed;

        public TimeoutDecoratorFBT(float duration)
        {
            Name = "timeout";
            _duration = duration;
        }

        protected override TaskStatus OnUpdate()
        {
            TaskStatus status = Child.Update();
            if (status != TaskStatus.Continue)
            {
                return status;
            }

            _elapsed += Time.deltaTime;
            if (_elapsed >= _duration)
            {
                Child.End();
                return TaskStatus.Failure;
            }
            return TaskStatus.Continue;
        }

        public override void Reset()
        {
            base.Reset();
            _elapsed = 0f;
        }
    }
}
