using ScriptableObjectArchitecture;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// A wall of a room that hides when the player walks behind it. While shown, its collider blocks interactions
    /// with what is behind it.
    /// </summary>
    public class Wall : MonoBehaviour
    {
        [Header("Settings")]
        public bool isHidden;

        [Header("References")]
        public BoxCollider2D boxCollider;
        [SerializeField] private WallCollection wallsInScene;

        private void Awake()
        {
            if (!boxCollider)
                boxCollider = GetComponent<BoxCollider2D>();
        }

        private void OnEnable()
        {
            if (wallsInScene)
                wallsInScene.Add(this);
        }

        private void OnDisable()
        {
            if (wallsInScene)
                wallsInScene.Remove(this);
        }
    }
}
