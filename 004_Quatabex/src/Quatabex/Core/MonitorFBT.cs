using CleverCrow.Fluid.BTs.Decorators;
using CleverCrow.Fluid.BTs.Tasks;

namespace Quatabex.Core
{
    /// <summary>
    /// Runs its child only while every condition holds: as soon as one is false, the child is stopped and the
    /// monitor fails.
    /// </summary>
    public class MonitorFBT : DecoratorBase
    {
        private readonly System.Func<bool>[] _conditions;

        public MonitorFBT(params System.Func<bool>[] conditions)
        {
            Name = "monitor";
            _conditions = conditions ?? System.Array.Empty<System.Func<bool>>();
        }

        protected override TaskStatus OnUpdate()
        {
            foreach (System.Func<bool> condition in _conditions)
            {
                if (condition != null && !condition())
                {
                    Child.End();
                    return TaskStatus.Failure;
                }
            }
            return Child.Update();
        }
    }
}
