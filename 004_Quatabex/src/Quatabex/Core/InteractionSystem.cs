/*
 * Drives the player's world interaction once per Cinemachine camera update. Each pass resolves a
 * pointer position from the mouse or the controller, picks the focused interactable and reports
 * changes in the selected item. It then shows glyphs and cursors and dispatches pick-up,
 * placement, interaction and item use. The input callbacks only set three flags, which the update
 * handler reads and then clears through ResetInput, so each press or release is acted on in at
 * most one pass. Shelves and fridges share paired pick and place rules that decide whether a press
 * takes wares off or puts the held stack on. A hold on a placeable starts a timed deconstruction
 * whose state lives in fields that persist across updates.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using FMODUnity;
using ScriptableObjectArchitecture;
using Quatabex.UI;
using Quatabex.Utility;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.InputSystem;
using UnityEngine.Localization;
using UnityEngine.UI;

namespace Quatabex.Core
{
    /// <summary>
    /// Component whose update handler and pick/place predicates all read the shared
    /// _selectedItemStack, specialInteractMode and canInteract fields.
    /// </summary>
    public class InteractionSystem : SingletonFindableMonobehavior<InteractionSystem>
    {
        /// <summary>
        /// The idle and focus variants are applied when focus changes or at the end of each update.
        /// The sponge pair is used while specialInteractMode is Cleaning, and invisibleCursor
        /// whenever the glyph type is not keyboard and mouse.
        /// </summary>
        [Header("Settings")]
        [SerializeField]
        private CursorAsset defaultCursorIdle;

        [SerializeField]
        private CursorAsset defaultCursorOnFocus;

        [SerializeField]
        private CursorAsset defaultCursorOnFocusGrey;

        [SerializeField]
        private CursorAsset spongeCursorIdle;

        [SerializeField]
        private CursorAsset spongeCursorOnFocus;

        [SerializeField]
        private CursorAsset invisibleCursor;

        [Header("Audio")]
        [SerializeField]
        private EventReference fmodFailSoundER;

        [Header("References")]
        [SerializeField]
        private StringVariable currentLevelNameVar;
        [SerializeField]
        private ItemStackGameEvent itemStackSelectedGameEvent;

        [SerializeField]
        private ItemStackGameEvent itemStackDeselectedGameEvent;

        [SerializeField]
        private ItemStackUsedEventArgsGameEvent itemStackBeforeUseGameEvent;

        [SerializeField]
        private ItemStackUsedEventArgsGameEvent itemStackUsedGameEvent;

        /// <summary>
        /// Gates CanPickUp for wares on shelves, fridges and chests, while canPickPlaceables gates
        /// the hold-to-deconstruct path.
        /// </summary>
        [SerializeField]
        private BoolVariable canPickWares;

        [SerializeField]
        private BoolVariable canPickPlaceables;
        [SerializeField]
        private WallCollection wallsInScene;

        /// <summary>
        /// Only pickUpItemRef and placeItemRef are read here, for the shelf, fridge and chest
        /// glyphs.
        /// </summary>
        public LocalizedString pickUpItemRef;
        public LocalizedString pickUpRef;
        public LocalizedString placeItemRef;
        public LocalizedString placeRef;
        
        /// <summary>
        /// Counts down in unscaled time; the overlap query runs only when it reaches zero, so
        /// between queries the previous focus is kept.
        /// </summary>
        private float _interactCheckTimer = 0f;
        private const float INTERACT_CHECK_INTERVAL = 0.033333335f; // 30x per second

        // Use Mouse position unless last recorded mouse delta is 0 and controller heavy movement is significant
        private enum InputMode
        {
            Mouse = 0,
            Controller = 1,
        }

        /// <summary>
        /// Updated each pass from mouse delta and left-stick magnitude; GetWorldPosition reads it
        /// to choose between the mouse and the player's interaction point.
        /// </summary>
        private InputMode _lastInputMode = InputMode.Mouse;
        private Vector2 _lastMousePos = Vector2.zero;
        public SpecialInteractMode specialInteractMode;
        public CursorAsset DefaultCursorIdle() =>  defaultCursorIdle;

        /// <summary>
        /// While false, the update still tracks focus and glyphs but clears input and returns
        /// before any pick, interaction, use or deconstruction. SetCanInteractNextFrame turns it
        /// back on.
        /// </summary>
        public bool canInteract = true;

        /// <summary>
        /// Survives between updates so that focus enter and exit fire only on a change.
        /// </summary>
        private IInteractable _selectedFocusable;
        public IInteractable SelectedFocusable =>  _selectedFocusable;

        /// <summary>
        /// Compared against the inventory's selection each pass to detect changes.
        /// </summary>
        private ItemStack _selectedItemStack;
        /// <summary>
        /// Serves both as the ray length and as the IsPlayerNearby radius, in world units.
        /// </summary>
        private const float InteractionDistance = 3.5f;

        /// <summary>
        /// Reused buffer for OverlapPointNonAlloc; hits beyond 1000 colliders are not returned.
        /// </summary>
        readonly Collider2D[] _collidersCache = new Collider2D[1000];
        
        private PlayerInputActions _playerInputActions;
        /// <summary>
        /// Set by the input callbacks, read by the update handler, cleared by ResetInput.
        /// </summary>
        private bool _interactStarted, _interactRelease, _interactAltStarted;
        
        private Camera _mainCamera;
        
        /// <summary>
        /// True from the start of a deconstruction hold until it completes or is cancelled.
        /// _currentPickable and _pickUpTimer are set for that span, and _originalPosition is where
        /// a cancelled object is tweened back to.
        /// </summary>
        private bool _isPicking;
        /// <summary>
        /// Set when a deconstruction completes and cleared by the next interact release, so that
        /// release cannot also pick, place, interact or use.
        /// </summary>
        private bool _hasPickedPlacable;
        private IPickable _currentPickable;
        private Timer _pickUpTimer;
        private Tweener _pickableBeingShaken;
        private Vector3 _originalPosition;
        /// <summary>
        /// Layer mask for the pointer overlap query; switched by SwitchInteractionMode.
        /// </summary>
        private int _interactionMask;

        private WaitForSecondsRealtime reanableInteractionWaitTime = new WaitForSecondsRealtime(0.25f);

        protected override void Awake()
        {
            base.Awake();
            
            // Created per component, enabled and disabled in OnEnable and OnDisable, and disposed
            // in OnDestroy.
            _playerInputActions = new PlayerInputActions();
            // The callbacks only record flags while GamepadManager.InputEnabled is true; presses
            // made while it is false are dropped, not queued.
            _playerInputActions.Player.Interact.started += _ =>
            {
                if (GamepadManager.InputEnabled)
                {
                    _interactStarted = true;
                }
                
            };
            // canceled marks the release. Picks, placement, interactions and item use happen on
            // release, while deconstruction starts on press.
            _playerInputActions.Player.Interact.canceled += _ =>
            {
                if (GamepadManager.InputEnabled)
                {
                    _interactRelease = true;
                }
                
            };
            _playerInputActions.Player.InteractAlt.started += _ =>
            {
                if (GamepadManager.InputEnabled)
                {
                    _interactAltStarted = true;
                }
                
            };
            // Starts with the non-cleaning mask, matching the default specialInteractMode of None.
            _interactionMask = StaticVariables.LayerMasks.AllInteractive;
        }

        private void OnEnable()
        {
            // All per-update logic runs from this callback, so it follows Cinemachine camera
            // updates and stops while the component is disabled.
            Cinemachine.CinemachineCore.CameraUpdatedEvent.AddListener(OnCinemachineBrainUpdated);
            _playerInputActions.Enable();
        }

        private void OnDisable()
        {
            Cinemachine.CinemachineCore.CameraUpdatedEvent.RemoveListener(OnCinemachineBrainUpdated);
            _playerInputActions.Disable();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            _playerInputActions.Dispose();
        }

        /// <summary>
        /// Returns the aimed point in world space: the mouse cursor in Mouse mode, otherwise a
        /// point supplied by the player controller.
        /// </summary>
        public Vector2 GetWorldPosition()
        {
            // Camera.main is looked up lazily and cached; if no camera is found, an error is
            // logged and the origin is returned.
            if (!_mainCamera)
            {
                _mainCamera = Camera.main;
            }

            if (!_mainCamera)
            {
                Debug.LogError("[InteractionSystem]: Main camera not found");
                return Vector2.zero;
            }
            
            // ScreenToWorldPoint returns a Vector3; the conversion to Vector2 keeps x and y.
            if (_lastInputMode == InputMode.Mouse && Mouse.current != null)
                return _mainCamera.ScreenToWorldPoint(Mouse.current.position.ReadValue());
            
            // In Controller mode a wall item aims at interaction point 2 and anything else at
            // point 0.
            ItemStack selectedItemStack = PlayerController.Instance.InventoryHolder.GetSelectedItemStack();
            if (selectedItemStack != null && selectedItemStack.Item is WallableItem)
            {
                return PlayerController.Instance.GetInteractionPoint(2);
            }else
            {
                return PlayerController.Instance.GetInteractionPoint(0);
            }
        }

        /// <summary>
        /// Performs a raycast to detect interactable objects and returns the closest one.
        /// </summary>
        /// <param name="origin">The starting point of the raycast in world space coordinates.</param>
        /// <param name="direction">The direction vector to cast the ray in.</param>
        /// <returns>
        /// Returns an IInteractable object if one is found and is valid (not null, has a gameObject, and not disabled).
        /// Returns null if no valid interactable object is hit or if no object is within InteractionDistance.
        /// </returns>
        /// <remarks>
        /// The method filters for objects on the Interactive layer and only returns objects that:
        /// - Have an IInteractable component
        /// - Have an attached gameObject
        /// - Are not marked as Disabled
        /// </remarks>
        public IInteractable GetFirstInteractableFromRay(Vector2 origin, Vector2 direction)
        {
            // Uses the fixed OnlyInteractive mask rather than _interactionMask, so switching to
            // cleaning mode does not change what this ray finds.
            RaycastHit2D hit = Physics2D.Raycast(origin, direction.normalized, InteractionDistance,
                StaticVariables.LayerMasks.OnlyInteractive);
            if (hit.collider != null)
            {
                IInteractable interactable = hit.collider.GetComponent<IInteractable>();
                if (interactable != null && interactable.gameObject && !interactable.Disabled)
                {
                    return interactable;
                }
            }

            return null;
        }

        /// <summary>
        /// Stages run in a fixed order: gamepad NPC shortcut, input mode and world position, focus,
        /// item selection, focus callbacks and cursor, glyphs, then pick, interact, use and
        /// deconstruct. Each stage reads what the earlier ones set.
        /// </summary>
        void OnCinemachineBrainUpdated(Cinemachine.CinemachineBrain brain)
        {
            CursorAsset nextCursor = null;

            // Ticked before any early return so that a running deconstruction keeps its timing
            // even on passes that stop early.
            _pickUpTimer?.Tick(Time.unscaledDeltaTime);

            // Returning here skips ResetInput, so a press made while the level name is empty is
            // still seen by the next full pass.
            if (string.IsNullOrEmpty(currentLevelNameVar))
            {
                return;
            }
            
            // Kept so the new focus can be compared with it to fire enter and exit callbacks.
            IInteractable lastSelectedFocusable = _selectedFocusable;
            // With a non-keyboard glyph type, a ray from the player along its interaction vector
            // is tried first. Only an NPC hit, outside dialogue and with interaction allowed,
            // takes this shortcut, which handles focus and release-to-talk on its own and skips
            // the rest of the pass.
            if (Quatabex.Utility.SingletonFindableMonobehavior<GamepadManager>.Instance.CurType !=
                GlyphType.KeyboardMouse)
            {
                IInteractable result = GetFirstInteractableFromRay(PlayerController.Instance.transform.position,
                    PlayerController.Instance.GetInteractionVector());
                if (result != null)
                {
                    if (result is NPCInteraction && !DialogueUtils.IsDialogueRunning() && canInteract)
                    {
                        Quatabex.Utility.SingletonFindableMonobehavior<InteractionGlyphs>.Instance.OverrideVisibility = false;
                        Quatabex.Utility.SingletonFindableMonobehavior<InteractionGlyphs>.Instance.Hide();
                        Quatabex.Utility.SingletonFindableMonobehavior<InteractionGlyphs>.Instance.Show(result.InteactionText, false, false);
                        
                        Vector3 position = PlayerController.Instance.transform.position;
                        if (lastSelectedFocusable != result)
                        {
                            lastSelectedFocusable?.OnFocusExit(null, position);
                            result.OnFocusEnter(null, position);
                        }
                        result.OnFocusStay(null, position);
                        _selectedFocusable = result;

                        if (result.CanInteract(null, position) && _interactRelease)
                        {
                            result.OnInteracted(null, position);
                        }
                        // Cleared here because this early return bypasses the ResetInput call at
                        // the end.
                        ResetInput();

                        return;
                    }
                }
            }

            // Any mouse movement selects Mouse mode. Otherwise a left stick with squared magnitude
            // above 0.01 selects Controller: (0.08, 0.08) gives 0.0128 and switches, (0.05, 0.05)
            // gives 0.005 and does not. With neither, the previous mode stays.
            if (Mouse.current != null && Mouse.current.delta.ReadValue() != Vector2.zero)
            {
                _lastInputMode = InputMode.Mouse;
            }else if (Gamepad.current != null)
            {
                if (Gamepad.current.leftStick.ReadValue().sqrMagnitude > 0.01f)
                {
                    _lastInputMode = InputMode.Controller;
                }
            }
            
            
            var worldPosition = GetWorldPosition();

            bool overUI = false;
            // UI hit testing applies only with keyboard and mouse glyphs; with a controller overUI
            // stays false.
            if (Quatabex.Utility.SingletonFindableMonobehavior<GamepadManager>.Instance.CurType == GlyphType.KeyboardMouse)
            {
                overUI = EventSystem.current.IsPointerOverGameObject();
            }
            

            // Detect if hovering over rules
            bool overRule = false;
            // Every wall is tested; the loop does not stop at the first match.
            foreach (var wall in wallsInScene)
            {
                if (!wall.isHidden && wall.boxCollider.OverlapPoint(worldPosition))
                {
                    overRule = true;
                }
            }
            
            // Over UI or a wall, focus clears at once without waiting for the throttle timer.
            if (overUI || overRule)
            {
                _selectedFocusable = null;
            }
            else
            {
                _interactCheckTimer -= Time.unscaledDeltaTime;
                if (_interactCheckTimer <= 0)
                {
                    // At about 60 updates per second and an interval near 0.0333 s, the query runs
                    // on roughly every second pass.
                    _interactCheckTimer = INTERACT_CHECK_INTERVAL;
                    int countH = Physics2D.OverlapPointNonAlloc(worldPosition, _collidersCache, _interactionMask);
                    _selectedFocusable = null;
                    // Among overlapped interactables, the one with the lowest transform y wins:
                    // hits at y 1.2 and y -0.5 select the one at -0.5. Disabled or destroyed ones
                    // are skipped.
                    float closestY = float.MaxValue;
                    for (int i = 0; i < countH; i++)
                    {
                        IInteractable interactable = _collidersCache[i].gameObject.GetComponent<IInteractable>();
                        if (interactable != null && interactable.gameObject && !interactable.Disabled)
                        {
                            float y = interactable.transform.position.y;
                            if (y < closestY)
                            {
                                _selectedFocusable = interactable;
                                closestY = y;
                            }
                        }
                    }
                }
            }
                

            var oldSelectedItemStack = _selectedItemStack;

            // Null when there is no player controller.
            _selectedItemStack = PlayerController.Instance
                ? PlayerController.Instance.InventoryHolder.GetSelectedItemStack()
                : null;

            // Reference comparison, so re-selecting the same stack object raises nothing.
            if (oldSelectedItemStack != _selectedItemStack)
            {
                if (oldSelectedItemStack != null)
                {
                    oldSelectedItemStack.Item.OnDeselected(oldSelectedItemStack);
                    itemStackDeselectedGameEvent.Raise(oldSelectedItemStack);
                }

                if (_selectedItemStack != null)
                {
                    _selectedItemStack.Item.OnSelected(_selectedItemStack);
                    itemStackSelectedGameEvent.Raise(_selectedItemStack);
                }
            }
            

            // These casts are tested with Unity's object truth check, so a target destroyed since
            // the last pass gets no exit call and a destroyed new one no enter call.
            var lastInteractableMB = lastSelectedFocusable as MonoBehaviour;
            var nextSelectedFocusableMonoBehaviour = _selectedFocusable as MonoBehaviour;

            if (_selectedFocusable != lastSelectedFocusable)
            {
                if (lastInteractableMB)
                {
                    // On exit the cursor resets to the idle cursor of the current mode; a later
                    // step may still replace it in this pass.
                    lastSelectedFocusable.OnFocusExit(_selectedItemStack, worldPosition);
                    if (specialInteractMode == SpecialInteractMode.Cleaning)
                    {
                        spongeCursorIdle.SetCursor();
                    }
                    else
                    {
                        defaultCursorIdle.SetCursor();
                    }
                }

                if (nextSelectedFocusableMonoBehaviour)
                {
                    _selectedFocusable?.OnFocusEnter(_selectedItemStack, worldPosition);
                }
            }

            if (nextSelectedFocusableMonoBehaviour)
            {
                _selectedFocusable.OnFocusStay(_selectedItemStack, worldPosition);
                
                // A cursor override from the target takes priority. Without one, the grey focus
                // cursor appears only in None mode and only if the target can interact.
                var cursorOverride = _selectedFocusable.GetCursorOverride(_selectedItemStack, worldPosition);

                if (cursorOverride)
                {
                    nextCursor = cursorOverride;
                }
                else if (specialInteractMode == SpecialInteractMode.None)
                {
                    if (_selectedFocusable.CanInteract(_selectedItemStack, worldPosition))
                    {
                        nextCursor = defaultCursorOnFocusGrey;
                    }
                }
            }

            // Over UI or with a navigation element selected, the focus callbacks above have run,
            // but glyphs, the final cursor, picks and interactions are skipped and the input flags
            // cleared.
            if (overUI)
            {
                ResetInput();
                return;
            }

            if (Quatabex.Utility.SingletonFindableMonobehavior<NavigationManager>.Instance != null &&
                Quatabex.Utility.SingletonFindableMonobehavior<NavigationManager>.Instance.GetCurrentElement() != null)
            {
                ResetInput();
                return;
            }

            // Glyphs are hidden every pass and shown again below only for a current focus outside
            // dialogue while interaction is allowed.
            Quatabex.Utility.SingletonFindableMonobehavior<Quatabex.UI.InteractionGlyphs>.Instance.OverrideVisibility = false;
            Quatabex.Utility.SingletonFindableMonobehavior<Quatabex.UI.InteractionGlyphs>.Instance.Hide();

            if (_selectedFocusable != null && !DialogueUtils.IsDialogueRunning() && canInteract)
            {
                // Exact type comparison, so a subclass of any of these types falls to the final
                // else and shows its own interaction text.
                Type selectsibleFoucusType = _selectedFocusable.GetType();
                if (selectsibleFoucusType == typeof(CrateInteraction) || selectsibleFoucusType == typeof(ShelfInteraction))
                {
                    Shelf selectedFocusabeShelf;
                    if (selectsibleFoucusType == typeof(CrateInteraction))
                    {
                        selectedFocusabeShelf = (_selectedFocusable as CrateInteraction).Shelf;
                    }
                    else
                    {
                        selectedFocusabeShelf = (_selectedFocusable as ShelfInteraction).Shelf;
                    }

                    // Pick-up wins over placement: the pick glyph shows when the shelf can be
                    // picked from. The place glyph shows only otherwise, and only when the shelf
                    // has room.
                    if (CanPickUp(nextSelectedFocusableMonoBehaviour, worldPosition) != null &&
                        CanPickFromShelf(selectedFocusabeShelf))
                    {
                        bool canBePicked = true;
                        // A locked crate still shows the pick-up glyph, but with its second
                        // argument false.
                        CratePlaceable cr = selectedFocusabeShelf.GetComponent<CratePlaceable>();
                        if (cr != null)
                        {
                            if (cr.isLocked)
                            {
                                canBePicked = false;
                            }
                        }

                        Quatabex.Utility.SingletonFindableMonobehavior<Quatabex.UI.InteractionGlyphs>.Instance.Show(pickUpItemRef.GetLocalizedString(), canBePicked, false);
                    }
                    else if (CanPlaceOnShelf(selectedFocusabeShelf) && selectedFocusabeShelf.CanAddToShelf())
                    {
                        Quatabex.Utility.SingletonFindableMonobehavior<Quatabex.UI.InteractionGlyphs>.Instance.Show(placeItemRef.GetLocalizedString(), true, true);
                    }

                    // The hold glyph is shown for every shelf or crate focus, whatever the pick
                    // and place checks returned.
                    Quatabex.Utility.SingletonFindableMonobehavior<Quatabex.UI.InteractionGlyphs>.Instance.ShowHold();
                }
                else if (selectsibleFoucusType == typeof(FridgeInteraction))
                {
                    // Fridges follow the same pick-before-place order as shelves but show no hold
                    // glyph.
                    Fridge selectedFocusableFridge = (_selectedFocusable as FridgeInteraction).Fridge;

                    if (CanPickUp(nextSelectedFocusableMonoBehaviour, worldPosition) != null &&
                        CanPickFromFridge(selectedFocusableFridge))
                    {
                        Quatabex.Utility.SingletonFindableMonobehavior<Quatabex.UI.InteractionGlyphs>.Instance.Show(pickUpItemRef.GetLocalizedString(), true, false);
                    }
                    else if (CanPlaceOnFridge(selectedFocusableFridge) && selectedFocusableFridge.CanAddToFridge())
                    {
                        Quatabex.Utility.SingletonFindableMonobehavior<Quatabex.UI.InteractionGlyphs>.Instance.Show(placeItemRef.GetLocalizedString(), true, true);
                    }
                }
                else if(selectsibleFoucusType == typeof(ChestInteraction))
                {
                    if ((_selectedFocusable as ChestInteraction).CanBePicked(_selectedItemStack, worldPosition))
                    {
                        Quatabex.Utility.SingletonFindableMonobehavior<InteractionGlyphs>.Instance.Show(pickUpItemRef.GetLocalizedString(), false, false);
                    }
                }
                else if (selectsibleFoucusType == typeof(DefaultPlaceableInteraction))
                {
                    Quatabex.Utility.SingletonFindableMonobehavior<InteractionGlyphs>.Instance.ShowHold();
                }
                else
                {
                    Quatabex.Utility.SingletonFindableMonobehavior<InteractionGlyphs>.Instance.Show(_selectedFocusable.InteactionText, false, false);
                }
            }

            // Reached only after glyphs are updated, so a blocked state still shows prompts while
            // ignoring the press.
            if (!canInteract)
            {
                ResetInput();
                return;
            }
            // Set when this release starts a pick-up, which keeps the same release from also
            // reaching OnInteracted below.
            bool picked = false;
            // Pick
            if (!_hasPickedPlacable)
            {
                if (_interactRelease) 
                {
                    // A pick-up needs CanPickUp and the container's own rule. A shelf is tried
                    // first, then a fridge, and a chest component is tested separately from the
                    // fridge check.
                    IPickable pickable = CanPickUp(nextSelectedFocusableMonoBehaviour, worldPosition);

                    if (pickable != null)
                    {
                        Shelf shelf = nextSelectedFocusableMonoBehaviour.GetComponent<Shelf>();

                        if (shelf && CanPickFromShelf(shelf))
                        {
                            picked = true;
                            pickable.OnPickUpStarted(_selectedItemStack, worldPosition);
                            // DescriptionPanel is refreshed after shelf and fridge picks, not
                            // after chest picks.
                            Quatabex.Utility.SingletonFindableMonobehavior<DescriptionPanel>.Instance.DataChanged();
                        }
                        else
                        {
                            Fridge fridge = nextSelectedFocusableMonoBehaviour.GetComponent<Fridge>();
                            if (fridge && CanPickFromFridge(fridge))
                            {
                                picked = true;
                                pickable.OnPickUpStarted(_selectedItemStack, worldPosition);
                                Quatabex.Utility.SingletonFindableMonobehavior<DescriptionPanel>.Instance.DataChanged();
                            }
                            if (nextSelectedFocusableMonoBehaviour.GetComponent<ChestInteraction>())
                            {
                                picked = true;
                                pickable.OnPickUpStarted(_selectedItemStack, worldPosition);
                            }
                        }
                    }
                }


                IInteractable target = null;
                if (nextSelectedFocusableMonoBehaviour)
                {
                    target = nextSelectedFocusableMonoBehaviour.GetComponent<IInteractable>();
                }

                // Pass means nothing handled the press; item use below requires it.
                var interactionValue = InteractionResult.Pass;
                if (target != null && !picked) 
                {
                    if (target.CanInteract(_selectedItemStack, worldPosition))
                    {
                        // Without an override, the full focus cursor replaces the grey one chosen
                        // earlier.
                        nextCursor = _selectedFocusable.GetCursorOverride(_selectedItemStack, worldPosition) ?? defaultCursorOnFocus;

                        if (_interactRelease || _interactAltStarted)
                        {
                            // Shelf placement reacts to release or alt. moveOneWare is true only
                            // for an alt press and only during OnInteracted; it is reset right
                            // after, so the flag does not outlive the call.
                            Shelf castedShelfPlaceable = nextSelectedFocusableMonoBehaviour.GetComponent<Shelf>();
                            if (CanPlaceOnShelf(castedShelfPlaceable))
                            {
                                castedShelfPlaceable.moveOneWare = _interactAltStarted;
                                interactionValue = target.OnInteracted(_selectedItemStack, worldPosition);
                                castedShelfPlaceable.moveOneWare = false;
                            }else if (_selectedFocusable.GetType() == typeof(FridgeInteraction))
                            {
                                Fridge castedFridgePlaceable = (_selectedFocusable as FridgeInteraction).Fridge;
                                if (CanPlaceOnFridge(castedFridgePlaceable))
                                {
                                    castedFridgePlaceable.moveOneWare = _interactAltStarted;
                                    interactionValue = target.OnInteracted(_selectedItemStack, worldPosition);
                                    castedFridgePlaceable.moveOneWare = false;
                                }
                            }
                            else if (!castedShelfPlaceable && _interactRelease && !_interactAltStarted && specialInteractMode ==
                                     target.GetInteractionMode())
                            {
                                // Reached only for a plain release without alt, on an object
                                // without a Shelf, and when the target's interaction mode equals
                                // the current special mode.
                                interactionValue = target.OnInteracted(_selectedItemStack, worldPosition);

                                // A successful cleaning interaction switches to the idle sponge
                                // cursor.
                                if (specialInteractMode == SpecialInteractMode.Cleaning && interactionValue == InteractionResult.Success)
                                {
                                    nextCursor = spongeCursorIdle;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Pressing on a target that refuses interaction plays the fail sound and
                        // records Fail, which also blocks item use.
                        if (_interactRelease || _interactAltStarted)
                        {
                            RuntimeManager.PlayOneShot(fmodFailSoundER);
                            interactionValue = InteractionResult.Fail;
                        }
                    }
                }

                // The held item is used on a release only when no target handled it (result still
                // Pass), a stack is selected and no special mode is active. The before-use event,
                // OnUse and the used event then fire in that order.
                if (_interactRelease && interactionValue == InteractionResult.Pass && _selectedItemStack != null &&
                    specialInteractMode == SpecialInteractMode.None)
                {
                    itemStackBeforeUseGameEvent.Raise(new ItemStackUsedEventArgs()
                    {
                        ItemStack = _selectedItemStack, WorldPosition = worldPosition
                    });
                    _selectedItemStack.Item.OnUse(_selectedItemStack, worldPosition);
                    itemStackUsedGameEvent.Raise(new ItemStackUsedEventArgs()
                    {
                        ItemStack = _selectedItemStack, WorldPosition = worldPosition
                    });
                }
            }

            // Placed after the pick block, so the release ending a completed deconstruction is
            // swallowed there before the flag clears.
            if (_interactRelease && _hasPickedPlacable)
            {
                _hasPickedPlacable = false;
            }

            // Deconstruct
            if (_interactStarted && nextSelectedFocusableMonoBehaviour && specialInteractMode == SpecialInteractMode.None && canPickPlaceables)
            {
                // Deconstruction starts on press, not release, and needs None mode,
                // canPickPlaceables, no hold already running, the player within 3.5 units, and
                // CanBePicked to agree.
                IPickable pickable = nextSelectedFocusableMonoBehaviour.GetComponent<IPickable>();

                if (pickable != null && !_isPicking && IsPlayerNearby(worldPosition) && pickable.CanBePicked(_selectedItemStack, worldPosition))
                {
                    pickable.OnDeconstructStarted(_selectedItemStack, worldPosition);
                    _isPicking = true;

                    if (_isPicking)
                    {
                        float duration = pickable.PickUpDuration(_selectedItemStack, worldPosition);
                        _originalPosition = pickable.transform.position;
                        _pickableBeingShaken.Kill();
                        // The shake waits 0.13 s and then runs for the rest of the duration, so
                        // both end together. For a duration of 1.0 s the shake runs from 0.13 s to
                        // 1.0 s. A shake left from an earlier hold is killed first.
                        _pickableBeingShaken = pickable.transform.DOShakePosition(duration - 0.13f, 0.06f, 15, 90).SetDelay(0.13f);
                        // Ticked at the top of each pass with unscaled time.
                        _pickUpTimer = new Timer(duration);
                        _currentPickable = pickable;
                    }
                }
            }

            if (_isPicking)
            {
                // The hold is judged by polling whether the interact action is still above 0.5,
                // not by the release flag.
                bool interactionStillHeld = !overUI && _playerInputActions.Player.Interact.ReadValue<float>() > 0.5f;

                // Completion is checked before release, so a pass on which the timer has elapsed
                // completes even if the button was let go.
                if (_pickUpTimer != null && _pickUpTimer.HasElapsed())
                {
                    _pickableBeingShaken.Kill();
                    _isPicking = false;
                    _pickUpTimer = null;
                    // Deconstruct
                    _currentPickable.OnPickUpCompleted(_selectedItemStack, worldPosition);
                    _currentPickable = null;
                    // Blocks picking and interaction until the next release clears it.
                    _hasPickedPlacable = true;
                }
                else if (!interactionStillHeld)
                {
                    _pickableBeingShaken.Kill();
                    _isPicking = false;
                    _pickUpTimer = null;
                    _currentPickable.OnPickUpCanceled(_selectedItemStack, worldPosition);
                    // A cancelled hold tweens the object back to its starting point over 0.1 s,
                    // undoing any shake offset.
                    _currentPickable.transform.DOMove(_originalPosition, 0.1f).SetEase(Ease.OutQuart);
                    _currentPickable = null;
                }
            }

            

            // Controllers always get the invisible cursor; with keyboard and mouse, an unset
            // cursor falls back to idle.
            if (Quatabex.Utility.SingletonFindableMonobehavior<GamepadManager>.Instance.CurType != GlyphType.KeyboardMouse)
            {
                nextCursor = invisibleCursor;
            }else if (nextCursor == null)
            {
                nextCursor = defaultCursorIdle;
            }

            if (nextCursor)
            {
                nextCursor.SetCursor();
            }

            ResetInput();
        }

        public void SetCanInteractNextFrame()
        {
            // Sets canInteract back to true after the wait held in reanableInteractionWaitTime.
            StartCoroutine(SetCanInteracNextFrameCorutine());
        }

        IEnumerator SetCanInteracNextFrameCorutine()
        {
            // The wait is 0.25 seconds of unscaled time, so interaction returns after that span
            // rather than on the next frame.
            yield return reanableInteractionWaitTime;
            canInteract = true;
        }

        /// <summary>
        /// Returns the focused object's pickable only in None mode with wares allowed, within
        /// reach, and when the pickable agrees; otherwise null. The glyph logic and the actual pick
        /// both call it.
        /// </summary>
        IPickable CanPickUp(MonoBehaviour selectedFocusableMonoBehaviour, Vector2 worldPosition)
        {
            if (selectedFocusableMonoBehaviour && specialInteractMode == SpecialInteractMode.None && canPickWares)
            {
                IPickable pickable = selectedFocusableMonoBehaviour.GetComponent<IPickable>();

                if (pickable != null && IsPlayerNearby(worldPosition) && pickable.CanBePicked(_selectedItemStack, worldPosition))
                {
                    return pickable;
                }
            }

            return null;
        }

        /// <summary>
        /// Picking is allowed when the hand is empty and the shelf holds something, when the held
        /// stack has a different display name, or when the shelf is full. Example: with capacity 5,
        /// holding the same item over 3 wares gives false, so the press places; at 5 of 5 it gives
        /// true.
        /// </summary>
        bool CanPickFromShelf(Shelf shelf)
        {
            if (shelf)
            {
                if ((_selectedItemStack == null && shelf.EntityItem != null) ||
                    (_selectedItemStack != null && shelf.EntityItem != null && shelf.EntityItem.ItemStack != null &&
                     shelf.EntityItem.ItemStack.DisplayName != _selectedItemStack.DisplayName) ||
                    (_selectedItemStack != null && shelf.EntityItem != null && shelf.EntityItem.ItemStack != null &&
                     shelf.capacity == shelf.EntityItem.ItemStack.Quantity))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Applies the CanPickFromShelf rule to the fridge's stack directly.
        /// </summary>
        bool CanPickFromFridge(Fridge fridge)
        {
            if (fridge)
            {
                if ((_selectedItemStack == null && fridge.ItemStack != null) ||
                    (_selectedItemStack != null && fridge.ItemStack != null && fridge.ItemStack != null &&
                     fridge.ItemStack.DisplayName != _selectedItemStack.DisplayName) ||
                    (_selectedItemStack != null && fridge.ItemStack != null && fridge.ItemStack != null &&
                     fridge.capacity == fridge.ItemStack.Quantity))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Placing needs None mode, a held stack, and either an empty shelf or a matching display
        /// name with quantity below capacity. Example: capacity 5 with 4 matching gives true, and
        /// with 5 gives false, which is exactly when CanPickFromShelf turns true.
        /// </summary>
        bool CanPlaceOnShelf(Shelf shelf)
        {
            if (specialInteractMode == SpecialInteractMode.None)
            {
                if ((shelf && _selectedItemStack != null && shelf.EntityItem == null) ||
                    (shelf && _selectedItemStack != null && shelf.EntityItem != null && shelf.EntityItem.ItemStack != null &&
                     shelf.EntityItem.ItemStack.DisplayName == _selectedItemStack.DisplayName &&
                     shelf.EntityItem.ItemStack.Quantity < shelf.capacity))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Applies the CanPlaceOnShelf rule to the fridge's stack and capacity.
        /// </summary>
        bool CanPlaceOnFridge(Fridge fridge)
        {
            if (specialInteractMode == SpecialInteractMode.None)
            {
                if ((fridge && _selectedItemStack != null && fridge.ItemStack == null) ||
                    (fridge && _selectedItemStack != null && fridge.ItemStack != null && fridge.ItemStack != null &&
                     fridge.ItemStack.DisplayName == _selectedItemStack.DisplayName &&
                     fridge.ItemStack.Quantity < fridge.capacity))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Called on every exit path after the level-name check, so each press or release counts in
        /// only one pass.
        /// </summary>
        private void ResetInput()
        {
            _interactStarted = false;
            _interactRelease = false;
            _interactAltStarted = false;
        }

        /// <summary>
        /// Static so interactables can check reach. Returns false without a player; the 3.5 limit
        /// is inclusive.
        /// </summary>
        public static bool IsPlayerNearby(Vector2 position)
        {
            if (!PlayerController.Instance)
                return false;

            return Vector2.Distance(PlayerController.Instance.transform.position, position) <=
                   InteractionDistance;
        }

        /// <summary>
        /// Sets the mode and the overlap mask together; the new mask applies from the next
        /// throttled overlap query.
        /// </summary>
        internal void SwitchInteractionMode(SpecialInteractMode mode)
        {
            specialInteractMode = mode;

            switch (mode)
            {
                case SpecialInteractMode.None:
                    _interactionMask = StaticVariables.LayerMasks.AllInteractive;
                    break;
                case SpecialInteractMode.Cleaning:
                    _interactionMask = StaticVariables.LayerMasks.AllCleaning;
                    break;
            }

        }

        /// <summary>
        /// Cleaning switches the cursors to the sponge pair and the overlap mask to cleaning
        /// layers. It also disables picking, placing, deconstruction and item use, since those all
        /// require None.
        /// </summary>
        public enum SpecialInteractMode
        {
            None,
            Cleaning
        }
    }
}
