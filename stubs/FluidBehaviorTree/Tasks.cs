// Stand-in for Fluid Behavior Tree (not available here): task status, the task lifecycle (OnInit once, OnStart,
// OnUpdate, OnExit) and the leaf tasks the builder makes (Do, Condition, Wait, WaitTime).
using System;
using CleverCrow.Fluid.BTs.Trees;
using UnityEngine;

namespace CleverCrow.Fluid.BTs.Tasks
{
    public enum TaskStatus : byte
    {
        Success = 1,
        Failure = 2,
        Continue = 4,
        Running = Continue
    }

    public interface ITask
    {
        string Name { get; set; }
        bool Enabled { get; set; }
        GameObject Owner { get; set; }
        BehaviorTree ParentTree { get; set; }
        TaskStatus LastStatus { get; }
        TaskStatus Update();
        /// <summary>Stops the task if it is running (OnExit) and makes it start afresh next time.</summary>
        void End();
        void Reset();
    }

    /// <summary>A leaf task: OnInit on the first update, OnStart when it (re)starts, OnExit when it finishes or is ended.</summary>
    public abstract class TaskBase : ITask
    {
        bool _init, _started;

        public string Name { get; set; }
        public bool Enabled { get; set; } = true;
        public GameObject Owner { get; set; }
        public BehaviorTree ParentTree { get; set; }
        public TaskStatus LastStatus { get; private set; }

        public TaskStatus Update()
        {
            if (!_init) { _init = true; OnInit(); }
            if (!_started) { _started = true; OnStart(); }
            var status = GetUpdate();
            LastStatus = status;
            if (status != TaskStatus.Continue) End();
            return status;
        }

        public void End()
        {
            if (_started) OnExit();
            Reset();
        }

        public virtual void Reset() => _started = false;

        protected abstract TaskStatus GetUpdate();
        protected virtual void OnInit() { }
        protected virtual void OnStart() { }
        protected virtual void OnExit() { }
    }

    public abstract class ConditionBase : TaskBase
    {
        protected abstract bool OnUpdate();
        protected override TaskStatus GetUpdate() => OnUpdate() ? TaskStatus.Success : TaskStatus.Failure;
    }

    public class ConditionGeneric : ConditionBase
    {
        public Func<bool> updateLogic;
        protected override bool OnUpdate() => updateLogic == null || updateLogic();
    }
}

namespace CleverCrow.Fluid.BTs.Tasks.Actions
{
    public abstract class ActionBase : TaskBase
    {
        protected virtual TaskStatus OnUpdate() => TaskStatus.Success;
        protected override TaskStatus GetUpdate() => OnUpdate();
    }

    public class ActionGeneric : ActionBase
    {
        public Func<TaskStatus> updateLogic;
        protected override TaskStatus OnUpdate() => updateLogic?.Invoke() ?? TaskStatus.Success;
    }

    /// <summary>Continues for the given number of ticks, then succeeds.</summary>
    public class Wait : ActionBase
    {
        public int turns = 1;
        int _ticks;

        protected override void OnStart() => _ticks = 0;

        protected override TaskStatus OnUpdate()
        {
            if (_ticks >= turns) return TaskStatus.Success;
            _ticks++;
            return TaskStatus.Continue;
        }
    }

    /// <summary>Continues until the given game time (scaled seconds) has passed since it started.</summary>
    public class WaitTime : ActionBase
    {
        public float time = 1f;
        float _start;

        protected override void OnStart() => _start = Time.time;
        protected override TaskStatus OnUpdate() => Time.time - _start >= time ? TaskStatus.Success : TaskStatus.Continue;
    }
}
