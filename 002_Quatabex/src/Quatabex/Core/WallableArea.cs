using System.Collections.Generic;
using DG.Tweening;
using ScriptableObjectArchitecture;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// A part of a wall where wallables (posters...) can hang. It takes none while its wall is hidden, and fades a
    /// preview of itself in while the player can place a wallable.
    /// </summary>
    public class WallableArea : MonoBehaviour
    {
        private static readonly List<WallableArea> Registered = new List<WallableArea>();

        [Header("Settings")]
        [Tooltip("Whether wallables marked as not pickable may still be taken back from this area.")]
        public bool allowTakeBacks;
        [Tooltip("Size of the area in world units, centered on the transform (plus offset).")]
        [SerializeField] private Vector2 size = new Vector2(2f, 1f);
        [SerializeField] private Vector2 offset;
        [SerializeField] private float fadeDuration = 0.25f;
        [SerializeField] [Range(0f, 1f)] private float previewAlpha = 0.6f;

        [Header("References")]
        [SerializeField] private WallableAreaCollection wallableAreasInScene;
        [Tooltip("Renderers showing where wallables can be placed.")]
        [SerializeField] private SpriteRenderer[] previewRenderers = new SpriteRenderer[0];

        private readonly List<Wallable> _wallables = new List<Wallable>();
        private readonly List<Tween> _fadeTweens = new List<Tween>();

        public bool WallablesHidden { get; private set; }
        public bool VisualsShown { get; private set; }

        public Rect WorldRect
        {
            get
            {
                Vector2 center = (Vector2)transform.position + offset;
                return new Rect(center - size / 2f, size);
            }
        }

        private void Awake()
        {
            foreach (var sr in previewRenderers)
            {
                if (sr)
                {
                    sr.color = WithAlpha(sr.color, 0f);
                }
            }
        }

        private void OnEnable()
        {
            if (!Registered.Contains(this))
                Registered.Add(this);
            if (wallableAreasInScene)
                wallableAreasInScene.Add(this);
        }

        private void OnDisable()
        {
            Registered.Remove(this);
            if (wallableAreasInScene)
                wallableAreasInScene.Remove(this);
        }

        private void OnDestroy()
        {
            KillFades();
        }

        /// <summary>The area containing the world position, else the closest one (null when there is none).</summary>
        public static WallableArea FindAt(Vector2 worldPosition)
        {
            IEnumerable<WallableArea> areas = Registered.Count > 0 ? Registered : FindObjectsOfType<WallableArea>();
            WallableArea closest = null;
            float closestDistance = float.MaxValue;
            foreach (var candidate in areas)
            {
                if (!candidate)
                    continue;
                if (candidate.Contains(worldPosition))
                    return candidate;
                float distance = Vector2.Distance(candidate.WorldRect.center, worldPosition);
                if (distance < closestDistance)
                {
                    closestDistance = distance;
                    closest = candidate;
                }
            }
            return closest;
        }

        public bool Contains(Vector2 worldPosition) => Inside(WorldRect, worldPosition);

        public void Register(Wallable wallable)
        {
            if (wallable && !_wallables.Contains(wallable))
            {
                _wallables.Add(wallable);
            }
        }

        public void Unregister(Wallable wallable)
        {
            _wallables.Remove(wallable);
        }

        /// <summary>Takes wallables again: its wall is shown.</summary>
        public void ShowWallables()
        {
            WallablesHidden = false;
        }

        /// <summary>Takes no wallable while its wall is hidden (the player is behind it). What hangs on it stays: it
        /// goes with the wall's own look, and the wall trigger shows the area again only for a player holding a
        /// wallable.</summary>
        public void HideWallables()
        {
            WallablesHidden = true;
        }

        /// <summary>Fades the placement preview of this area in or out.</summary>
        public void FadeVisuals(bool visible)
        {
            VisualsShown = visible;
            KillFades();
            float target = visible ? previewAlpha : 0f;
            foreach (var sr in previewRenderers)
            {
                if (sr)
                {
                    _fadeTweens.Add(sr.DOFade(target, fadeDuration));
                }
            }
        }

        private void KillFades()
        {
            foreach (var tween in _fadeTweens)
            {
                tween?.Kill();
            }
            _fadeTweens.Clear();
        }

        private static Color WithAlpha(Color color, float alpha)
        {
            color.a = alpha;
            return color;
        }

        // Same test as Unity's Rect.Contains(Vector2): min inclusive, max exclusive.
        private static bool Inside(Rect rect, Vector2 point)
        {
            return point.x >= rect.xMin && point.x < rect.xMax && point.y >= rect.yMin && point.y < rect.yMax;
        }
    }
}
