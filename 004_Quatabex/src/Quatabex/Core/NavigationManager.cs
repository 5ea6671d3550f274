/*
 * Drives menu selection from the gamepad and keyboard once per frame: Update first syncs the
 * interaction glyphs, then, while GamepadManager allows input, turns the stick, d-pad or up/down
 * keys into one of four directions and moves the current element to its neighbour in that
 * direction. A held direction moves once, then again after repeatDelay and every repeatInterval
 * after that. NavigationSpace panels call EnterSpace and ExitSpace as they open and close; each
 * entry remembers the element selected at that moment so closing the panel can return to it. Mouse
 * hover also sets the current element, so the pad picks up where the mouse left off.
 */
using System.Collections.Generic;
using Quatabex.UI;
using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// Moves the selection between menu elements with the gamepad (stick or d-pad) and the keyboard's up and
    /// down keys, and uses the selected element with the gamepad's select button. The current element is the
    /// one selected, or hovered with the mouse; it counts only while it is shown.
    /// </summary>
    public class NavigationManager : SingletonFindableMonobehavior<NavigationManager>
    {
        [Header("Settings")]
        [SerializeField] private float moveThreshold = 0.5f;
        [SerializeField] private float repeatDelay = 0.4f;
        /// <summary>
        /// Times are checked against unscaled time, so repeats keep going while the game's time
        /// scale is 0.
        /// </summary>
        [SerializeField] private float repeatInterval = 0.15f;
        [Tooltip("How many inactive elements may be skipped in one direction.")]
        [SerializeField] private int maxSkippedElements = 8;

        private NavigationElement _current;
        private NavigationElement _mousedOver;
        private readonly List<NavigationSpace> _spaces = new();
        /// <summary>
        /// For each open space, the element that was current when it was entered; it may be null.
        /// </summary>
        private readonly Dictionary<NavigationSpace, NavigationElement> _returnElements = new();

        private PlayerInputActions _inputActions;
        private Vector2Int _heldDirection;
        private float _nextRepeatTime;
        /// <summary>
        /// The ownership seen last frame, so the glyphs are only changed when it flips.
        /// </summary>
        private bool _ownsGlyphs;

        protected override void Awake()
        {
            base.Awake();
            _inputActions = new PlayerInputActions();
        }

        private void OnEnable()
        {
            _inputActions.Enable();
        }

        private void OnDisable()
        {
            _inputActions.Disable();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            _inputActions?.Dispose();
        }

        /// <summary>The selected element, or null when there is none or it is not shown (no menu open).</summary>
        public NavigationElement GetCurrentElement()
        {
            // Unity's bool check also turns a destroyed element into null.
            return _current && _current.gameObject.activeInHierarchy ? _current : null;
        }

        public bool IsCurrentElement(NavigationElement element)
        {
            return element && GetCurrentElement() == element;
        }

        public void SwitchElement(NavigationElement element)
        {
            var previous = GetCurrentElement();
            // The old element is only reset when it differs, so selecting the same element again
            // just highlights it again; an inactive element becomes current without being
            // highlighted.
            if (previous && previous != element) previous.Normal();

            _current = element;
            if (element && element.active) element.Highlight();
        }

        public void SetMousedOverElement(NavigationElement element)
        {
            _mousedOver = element;
            // Unlike SwitchElement, the hovered element is not highlighted here.
            var previous = GetCurrentElement();
            if (previous && previous != element) previous.Normal();
            _current = element;
        }

        public void UnsetMousedOverElement()
        {
            _mousedOver = null;
        }

        public void EnterSpace(NavigationSpace space)
        {
            if (!space || _spaces.Contains(space)) return;
            // Entering a space twice is ignored above, so its return element is not overwritten by
            // an element inside the space.
            _returnElements[space] = GetCurrentElement();
            _spaces.Add(space);
        }

        public void ExitSpace(NavigationSpace space)
        {
            if (!space || !_spaces.Remove(space)) return;
            _returnElements.TryGetValue(space, out var returnElement);
            _returnElements.Remove(space);

            var current = GetCurrentElement();
            // If the selection has already moved outside the closing space it is kept; IsChildOf
            // is also true for the space's own transform.
            if (current && !current.transform.IsChildOf(space.transform)) return;
            if (returnElement && returnElement.IsNavigable) SwitchElement(returnElement);
            else _current = null;
        }

        private void Update()
        {
            UpdateGlyphOwnership();
            // Glyph ownership is updated even while input is disabled, so the glyphs still follow
            // the selection.
            if (!GamepadManager.InputEnabled) return;

            HandleDirectionInput();

            if (_inputActions.GamepadUI.Select.WasPressedThisFrame())
            {
                var current = GetCurrentElement();
                if (current && current.active) current.Interact();
            }
        }

        private void HandleDirectionInput()
        {
            // Stick and d-pad are summed, so both pushed right count as one stronger push right.
            Vector2 move = _inputActions.GamepadUI.Move.ReadValue<Vector2>() + _inputActions.GamepadUI.MoveAlt.ReadValue<Vector2>();
            Vector2Int direction = ToDirection(move);
            // These keys only count on the frame they are pressed; the next frame reads zero and
            // resets the held direction, so each press moves exactly once.
            if (_inputActions.UI.Up.WasPressedThisFrame()) direction = Vector2Int.up;
            else if (_inputActions.UI.Down.WasPressedThisFrame()) direction = Vector2Int.down;

            if (direction == Vector2Int.zero)
            {
                _heldDirection = Vector2Int.zero;
                return;
            }

            // Example with the defaults: holding right moves at t = 0, again at 0.4 and then every
            // 0.15, at 0.55, 0.7 and so on.
            if (direction == _heldDirection && Time.unscaledTime < _nextRepeatTime) return;

            // The delay is chosen before _heldDirection is updated, so a new direction waits
            // repeatDelay and a held one repeatInterval.
            _nextRepeatTime = Time.unscaledTime + (direction == _heldDirection ? repeatInterval : repeatDelay);
            _heldDirection = direction;
            Navigate(direction);
        }

        private Vector2Int ToDirection(Vector2 move)
        {
            if (move.magnitude < moveThreshold) return Vector2Int.zero;
            // Ties go to the vertical axis: (0.5, 0.5) has length about 0.71, above the 0.5
            // threshold, and becomes up.
            return Mathf.Abs(move.x) > Mathf.Abs(move.y)
                ? new Vector2Int(move.x > 0 ? 1 : -1, 0)
                : new Vector2Int(0, move.y > 0 ? 1 : -1);
        }

        private void Navigate(Vector2Int direction)
        {
            var current = GetCurrentElement();
            if (!current)
            {
                // Nothing selected yet: start on the first element of the newest open panel.
                for (int i = _spaces.Count - 1; i >= 0; i--)
                {
                    // Destroyed spaces are skipped, and older spaces are tried when the newest has
                    // no navigable first element.
                    var first = _spaces[i] ? _spaces[i].firstElement : null;
                    if (first && first.IsNavigable)
                    {
                        SwitchElement(first);
                        return;
                    }
                }
                return;
            }

            // An element that uses the direction itself, for example to scroll, keeps the
            // selection.
            if (current.HandleDirection(direction)) return;

            var next = current.GetNeighbour(direction);
            // With 8 as the limit, up to 8 further neighbours are tried past non-navigable ones;
            // if none of them is navigable, the selection stays where it is.
            for (int skipped = 0; next && !next.IsNavigable && skipped < maxSkippedElements; skipped++)
            {
                next = next.GetNeighbour(direction);
            }
            if (next && next.IsNavigable) SwitchElement(next);
        }

        private void UpdateGlyphOwnership()
        {
            bool owns = GetCurrentElement() != null;
            if (owns == _ownsGlyphs) return;
            _ownsGlyphs = owns;

            var glyphs = SingletonFindableMonobehavior<InteractionGlyphs>.Instance;
            if (!glyphs) return;
            if (owns)
            {
                glyphs.ActiveSource = InteractionGlyphs.GlyphSource.NavigationManager;
                glyphs.ShowNavigate();
                glyphs.ShowBack();
            }
            else if (glyphs.ActiveSource == InteractionGlyphs.GlyphSource.NavigationManager)
            {
                glyphs.ActiveSource = InteractionGlyphs.GlyphSource.None;
                glyphs.Hide();
            }
        }
    }
}
