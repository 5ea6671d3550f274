// Stand-in for Fluid Behavior Tree (not available here): parent tasks: the tree root, composites (Sequence, Selector,
// Parallel) that resume at the running child on the next tick, and decorators (Inverter, ReturnSuccess/Failure, repeats).
using System.Collections.Generic;
using CleverCrow.Fluid.BTs.Tasks;
using CleverCrow.Fluid.BTs.Trees;
using UnityEngine;

namespace CleverCrow.Fluid.BTs.TaskParents
{
    public interface ITaskParent : ITask
    {
        List<ITask> Children { get; }
        int MaxChildren { get; }
        ITaskParent AddChild(ITask child);
    }

    public abstract class TaskParentBase : ITaskParent
    {
        public string Name { get; set; }
        public bool Enabled { get; set; } = true;
        public GameObject Owner { get; set; }
        public BehaviorTree ParentTree { get; set; }
        public TaskStatus LastStatus { get; private set; }
        public List<ITask> Children { get; } = new List<ITask>();
        /// <summary>-1: any number.</summary>
        public virtual int MaxChildren => -1;

        public virtual ITaskParent AddChild(ITask child)
        {
            if (child.Enabled && (MaxChildren < 0 || Children.Count < MaxChildren)) Children.Add(child);
            return this;
        }

        public virtual TaskStatus Update()
        {
            var status = OnUpdate();
            LastStatus = status;
            if (status != TaskStatus.Continue) Reset();
            return status;
        }

        /// <summary>Ends the running children and resets.</summary>
        public virtual void End()
        {
            foreach (var child in Children) child.End();
            Reset();
        }

        public virtual void Reset() { }

        protected virtual TaskStatus OnUpdate() => TaskStatus.Success;
    }

    /// <summary>The root of a tree: runs its first child.</summary>
    public class TaskRoot : TaskParentBase
    {
        protected override TaskStatus OnUpdate() => Children.Count == 0 ? TaskStatus.Success : Children[0].Update();
    }
}

namespace CleverCrow.Fluid.BTs.TaskParents.Composites
{
    public abstract class CompositeBase : TaskParentBase
    {
        /// <summary>The child that runs on the next tick.</summary>
        public int ChildIndex { get; set; }

        public override void End()
        {
            if (ChildIndex < Children.Count) Children[ChildIndex].End();
            Reset();
        }

        public override void Reset() => ChildIndex = 0;
    }

    /// <summary>Runs the children in order; stops at the first that fails; resumes at a continuing child.</summary>
    public class Sequence : CompositeBase
    {
        protected override TaskStatus OnUpdate()
        {
            for (; ChildIndex < Children.Count; ChildIndex++)
            {
                var status = Children[ChildIndex].Update();
                if (status != TaskStatus.Success) return status;
            }
            return TaskStatus.Success;
        }
    }

    /// <summary>Runs the children in order; stops at the first that succeeds; resumes at a continuing child.</summary>
    public class Selector : CompositeBase
    {
        protected override TaskStatus OnUpdate()
        {
            for (; ChildIndex < Children.Count; ChildIndex++)
            {
                var status = Children[ChildIndex].Update();
                if (status != TaskStatus.Failure) return status;
            }
            return TaskStatus.Failure;
        }
    }

    /// <summary>Ticks all unfinished children each tick: fails as soon as one fails, succeeds when all have succeeded.</summary>
    public class Parallel : CompositeBase
    {
        readonly HashSet<ITask> _done = new HashSet<ITask>();

        protected override TaskStatus OnUpdate()
        {
            bool running = false;
            foreach (var child in Children)
            {
                if (_done.Contains(child)) continue;
                var status = child.Update();
                if (status == TaskStatus.Failure)
                {
                    foreach (var other in Children) if (other != child && !_done.Contains(other)) other.End();
                    return TaskStatus.Failure;
                }
                if (status == TaskStatus.Success) _done.Add(child);
                else running = true;
            }
            return running ? TaskStatus.Continue : TaskStatus.Success;
        }

        public override void End()
        {
            foreach (var child in Children) if (!_done.Contains(child)) child.End();
            Reset();
        }

        public override void Reset()
        {
            base.Reset();
            _done.Clear();
        }
    }
}

namespace CleverCrow.Fluid.BTs.Decorators
{
    using CleverCrow.Fluid.BTs.TaskParents;

    /// <summary>A parent with one child; subclasses decide the status from the child's.</summary>
    public abstract class DecoratorBase : TaskParentBase
    {
        public override int MaxChildren => 1;
        public ITask Child => Children.Count > 0 ? Children[0] : null;

        public override TaskStatus Update()
        {
            if (Child == null) return TaskStatus.Success;
            return base.Update();
        }

        protected abstract override TaskStatus OnUpdate();
    }

    public class Inverter : DecoratorBase
    {
        protected override TaskStatus OnUpdate() => Child.Update() switch
        {
            TaskStatus.Success => TaskStatus.Failure,
            TaskStatus.Failure => TaskStatus.Success,
            var s => s
        };
    }

    public class ReturnSuccess : DecoratorBase
    {
        protected override TaskStatus OnUpdate()
        {
            var status = Child.Update();
            return status == TaskStatus.Failure ? TaskStatus.Success : status;
        }
    }

    public class ReturnFailure : DecoratorBase
    {
        protected override TaskStatus OnUpdate()
        {
            var status = Child.Update();
            return status == TaskStatus.Success ? TaskStatus.Failure : status;
        }
    }

    public class RepeatForever : DecoratorBase
    {
        protected override TaskStatus OnUpdate()
        {
            Child.Update();
            return TaskStatus.Continue;
        }
    }

    /// <summary>Runs the child again each tick until it fails, then succeeds.</summary>
    public class RepeatUntilFailure : DecoratorBase
    {
        protected override TaskStatus OnUpdate() => Child.Update() == TaskStatus.Failure ? TaskStatus.Success : TaskStatus.Continue;
    }

    /// <summary>Runs the child again each tick until it succeeds, then succeeds.</summary>
    public class RepeatUntilSuccess : DecoratorBase
    {
        protected override TaskStatus OnUpdate() => Child.Update() == TaskStatus.Success ? TaskStatus.Success : TaskStatus.Continue;
    }
}
