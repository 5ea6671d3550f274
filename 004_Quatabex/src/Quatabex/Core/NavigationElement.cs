using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// Something the gamepad or keyboard can move to in a menu. Its neighbours in the four directions are
    /// set by the screens; an inactive element (active false) is skipped by the navigation.
    /// </summary>
    public class NavigationElement : MonoBehaviour
    {
        [Header("Navigation")]
        [Tooltip("Whether the element can be selected and used.")]
        public bool active = true;
        [Tooltip("An alternative state in which the element shows itself but does nothing when used.")]
        public bool altState;

        public NavigationElement north;
        public NavigationElement south;
        public NavigationElement east;
        public NavigationElement west;

        public bool IsNavigable => this && active && gameObject.activeInHierarchy;

        public virtual void Interact() { }

        public virtual void Highlight() { }

        public virtual void Normal() { }

        public virtual void Disable()
        {
            active = false;
        }

        public NavigationElement GetNeighbour(Vector2Int direction)
        {
            if (direction.y > 0) return north;
            if (direction.y < 0) return south;
            if (direction.x > 0) return east;
            if (direction.x < 0) return west;
            return null;
        }

        /// <summary>Lets an element use a direction itself (e.g. to scroll); true if it did.</summary>
        public virtual bool HandleDirection(Vector2Int direction) => false;
    }
}
