// Stand-in for Fluid Behavior Tree (not available here): BehaviorTree (Tick runs the root; a finished tree starts
// again from the root on the next Tick) and the fluent BehaviorTreeBuilder.
using System;
using System.Collections.Generic;
using CleverCrow.Fluid.BTs.Decorators;
using CleverCrow.Fluid.BTs.TaskParents;
using CleverCrow.Fluid.BTs.TaskParents.Composites;
using CleverCrow.Fluid.BTs.Tasks;
using CleverCrow.Fluid.BTs.Tasks.Actions;
using UnityEngine;

namespace CleverCrow.Fluid.BTs.Trees
{
    public class BehaviorTree
    {
        public GameObject Owner { get; }
        public TaskRoot Root { get; } = new TaskRoot { Name = "root" };
        public string Name { get; set; }
        public int TickCount { get; private set; }

        public BehaviorTree(GameObject owner)
        {
            Owner = owner;
            Adopt(Root);
        }

        public TaskStatus Tick()
        {
            TickCount++;
            var status = Root.Update();
            if (status != TaskStatus.Continue) Reset();
            return status;
        }

        /// <summary>Ends the running tasks (their OnExit runs); the next Tick starts from the root.</summary>
        public void Reset() => Root.End();

        public void AddNode(ITaskParent parent, ITask child)
        {
            parent.AddChild(child);
            Adopt(child);
        }

        public void Splice(ITaskParent parent, BehaviorTree tree)
        {
            parent.AddChild(tree.Root);
            Adopt(tree.Root);
        }

        void Adopt(ITask task)
        {
            task.Owner = Owner;
            task.ParentTree = this;
            if (task is ITaskParent p) foreach (var child in p.Children) Adopt(child);
        }
    }

    public class BehaviorTreeBuilder
    {
        readonly BehaviorTree _tree;
        readonly List<ITaskParent> _pointers = new List<ITaskParent>();

        ITaskParent Pointer => _pointers[_pointers.Count - 1];

        public BehaviorTreeBuilder(GameObject owner)
        {
            _tree = new BehaviorTree(owner);
            _pointers.Add(_tree.Root);
        }

        public BehaviorTreeBuilder Name(string name)
        {
            _tree.Name = name;
            return this;
        }

        public BehaviorTreeBuilder AddNode(ITask node)
        {
            _tree.AddNode(Pointer, node);
            return this;
        }

        /// <summary>Adds a parent task; the nodes that follow go into it until End().</summary>
        public BehaviorTreeBuilder AddNodeWithPointer(ITaskParent task)
        {
            AddNode(task);
            _pointers.Add(task);
            return this;
        }

        public BehaviorTreeBuilder ParentTask<P>(string name) where P : ITaskParent, new()
            => AddNodeWithPointer(new P { Name = name });

        public BehaviorTreeBuilder Sequence(string name = "sequence") => ParentTask<Sequence>(name);
        public BehaviorTreeBuilder Selector(string name = "selector") => ParentTask<Selector>(name);
        public BehaviorTreeBuilder Parallel(string name = "parallel") => ParentTask<Parallel>(name);
        public BehaviorTreeBuilder Inverter(string name = "inverter") => ParentTask<Inverter>(name);
        public BehaviorTreeBuilder ReturnSuccess(string name = "return success") => ParentTask<ReturnSuccess>(name);
        public BehaviorTreeBuilder ReturnFailure(string name = "return failure") => ParentTask<ReturnFailure>(name);
        public BehaviorTreeBuilder RepeatForever(string name = "repeat forever") => ParentTask<RepeatForever>(name);
        public BehaviorTreeBuilder RepeatUntilSuccess(string name = "repeat until success") => ParentTask<RepeatUntilSuccess>(name);
        public BehaviorTreeBuilder RepeatUntilFailure(string name = "repeat until failure") => ParentTask<RepeatUntilFailure>(name);

        public BehaviorTreeBuilder Do(string name, Func<TaskStatus> action) => AddNode(new ActionGeneric { Name = name, updateLogic = action });
        public BehaviorTreeBuilder Do(Func<TaskStatus> action) => Do("action", action);
        public BehaviorTreeBuilder Condition(string name, Func<bool> action) => AddNode(new ConditionGeneric { Name = name, updateLogic = action });
        public BehaviorTreeBuilder Condition(Func<bool> action) => Condition("condition", action);
        public BehaviorTreeBuilder Wait(string name, int turns = 1) => AddNode(new Wait { Name = name, turns = turns });
        public BehaviorTreeBuilder Wait(int turns = 1) => Wait("wait", turns);
        public BehaviorTreeBuilder WaitTime(string name, float time = 1f) => AddNode(new WaitTime { Name = name, time = time });
        public BehaviorTreeBuilder WaitTime(float time = 1f) => WaitTime("wait time", time);

        public BehaviorTreeBuilder Splice(BehaviorTree tree)
        {
            if (tree != null) _tree.Splice(Pointer, tree);
            return this;
        }

        public BehaviorTreeBuilder End()
        {
            if (_pointers.Count > 1) _pointers.RemoveAt(_pointers.Count - 1);
            return this;
        }

        public BehaviorTree Build() => _tree;
    }
}
