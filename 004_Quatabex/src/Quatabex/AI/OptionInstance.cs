using UnityEngine;

namespace Quatabex.AI
{
    /// <summary>
    /// Anything an option can be about: an agent, a shelf, a fridge...
    /// </summary>
    public interface IOptionTarget
    {
        Vector2 GetPosition();
        GameObject GetGameObject();
    }

    /// <summary>
    /// An option target standing for a scene object.
    /// </summary>
    public class TransformTarget : IOptionTarget
    {
        private readonly Transform _transform;

        public TransformTarget(Transform transform)
        {
            _transform = transform;
        }

        public Vector2 GetPosition() => _transform ? (Vector2)_transform.position : Vector2.zero;
        public GameObject GetGameObject() => _transform ? _transform.gameObject : null;
    }

    /// <summary>
    /// A concrete choice of an agent: which action it takes, on which target.
    /// </summary>
    public class OptionInstance
    {
        public OptionInstance(CustomerAgent agent, IOptionTarget target, IAction action)
        {
            Agent = agent;
            Target = target;
            Action = action;
        }

        public CustomerAgent Agent { get; }
        public IOptionTarget Target { get; }
        public IAction Action { get; }

        public void Execute()
        {
            Action?.Execute(this);
        }
    }
}
