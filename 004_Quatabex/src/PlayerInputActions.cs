/*
 * Holds one input action asset together with cached references to the action maps it contains and
 * to the individual actions inside each map. Each map gets a readonly InputActionMap field, and
 * each action in it gets a readonly InputAction field whose name joins the map name and the action
 * name. Code can therefore reach an action through a field instead of looking it up by string.
 * Implementing IInputActionCollection2 and IDisposable lets the class stand in for an action
 * collection and be disposed by its owner.
 */
using System;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.Utilities;

public partial class @PlayerInputActions : IInputActionCollection2, IDisposable
{
    /// <summary>
    /// A get-only auto-property, so the asset reference can be assigned only during construction
    /// and stays fixed for the object's lifetime.
    /// </summary>
    public InputActionAsset asset { get; }
    // Player
    private readonly InputActionMap m_Player;
    /// <summary>
    /// Like every map and action field here, this is readonly: the reference is set once in a
    /// constructor or initializer and cannot be swapped later, though the action it points to can
    /// still be enabled, disabled or rebound.
    /// </summary>
    private readonly InputAction m_Player_Move;
    private readonly InputAction m_Player_Face;
    private readonly InputAction m_Player_Sprint;
    private readonly InputAction m_Player_DEBUGHideMainMenuUI;
    private readonly InputAction m_Player_DEBUGToggleCheats;
    private readonly InputAction m_Player_DEBUGCombo;
    private readonly InputAction m_Player_Interact;
    private readonly InputAction m_Player_InteractPS4;
    private readonly InputAction m_Player_InteractAlt;
    // Inventory
    private readonly InputActionMap m_Inventory;
    /// <summary>
    /// The ten slot fields are declared in the order Select1 to Select9, followed by Select0.
    /// </summary>
    private readonly InputAction m_Inventory_Select1;
    private readonly InputAction m_Inventory_Select2;
    private readonly InputAction m_Inventory_Select3;
    private readonly InputAction m_Inventory_Select4;
    private readonly InputAction m_Inventory_Select5;
    private readonly InputAction m_Inventory_Select6;
    private readonly InputAction m_Inventory_Select7;
    private readonly InputAction m_Inventory_Select8;
    private readonly InputAction m_Inventory_Select9;
    private readonly InputAction m_Inventory_Select0;
    private readonly InputAction m_Inventory_Right;
    private readonly InputAction m_Inventory_Left;
    private readonly InputAction m_Inventory_Scroll;
    // Dialogue
    private readonly InputActionMap m_Dialogue;
    private readonly InputAction m_Dialogue_Confirm;
    private readonly InputAction m_Dialogue_Skip;
    // UI
    private readonly InputActionMap m_UI;
    private readonly InputAction m_UI_Confirm;
    private readonly InputAction m_UI_Exit;
    private readonly InputAction m_UI_Up;
    private readonly InputAction m_UI_Down;
    private readonly InputAction m_UI_HideMenuUI;
    private readonly InputAction m_UI_TabLeft;
    private readonly InputAction m_UI_TabRight;
    private readonly InputAction m_UI_AnyButton;
    // PDA
    private readonly InputActionMap m_PDA;
    private readonly InputAction m_PDA_Settings;
    private readonly InputAction m_PDA_Planner;
    private readonly InputAction m_PDA_Map;
    private readonly InputAction m_PDA_Inventory;
    // GamepadUI
    private readonly InputActionMap m_GamepadUI;
    /// <summary>
    /// Move and MoveAlt are separate fields, so code reading one of them does not read the other.
    /// </summary>
    private readonly InputAction m_GamepadUI_Select;
    private readonly InputAction m_GamepadUI_Back;
    private readonly InputAction m_GamepadUI_ScrollLeft;
    private readonly InputAction m_GamepadUI_ScrollRight;
    private readonly InputAction m_GamepadUI_Move;
    private readonly InputAction m_GamepadUI_MoveAlt;

    // GamepadManager
    private readonly InputActionMap m_GamepadManager;
    private readonly InputAction m_GamepadManager_AnyMouse;
    private readonly InputAction m_GamepadManager_AnyGamepad;

    // CashRegisterMinigame
    private readonly InputActionMap m_CashRegisterMinigame;
    /// <summary>
    /// This map holds both Controller-prefixed actions and unprefixed ones such as Confirm, Clear
    /// and Zero. Each is a separate field, so each has to be read and handled on its own.
    /// </summary>
    private readonly InputAction m_CashRegisterMinigame_Confirm;
    private readonly InputAction m_CashRegisterMinigame_ControllerConfirm;
    private readonly InputAction m_CashRegisterMinigame_ControllerMove;
    private readonly InputAction m_CashRegisterMinigame_ControllerZero;
    private readonly InputAction m_CashRegisterMinigame_ControllerSelect;
    private readonly InputAction m_CashRegisterMinigame_ControllerClear;
    private readonly InputAction m_CashRegisterMinigame_ControllerTimes;
    private readonly InputAction m_CashRegisterMinigame_Clear;
    private readonly InputAction m_CashRegisterMinigame_Zero;
    /// <summary>
    /// The actions One through Nine follow Zero, giving one field for each digit from 0 to 9.
    /// </summary>
    private readonly InputAction m_CashRegisterMinigame_One;
    private readonly InputAction m_CashRegisterMinigame_Two;
    private readonly InputAction m_CashRegisterMinigame_Three;
    private readonly InputAction m_CashRegisterMinigame_Four;
    private readonly InputAction m_CashRegisterMinigame_Five;
    private readonly InputAction m_CashRegisterMinigame_Six;
    private readonly InputAction m_CashRegisterMinigame_Seven;
    private readonly InputAction m_CashRegisterMinigame_Eight;
    private readonly InputAction m_CashRegisterMinigame_Nine;
    private readonly InputAction m_CashRegisterMinigame_Plus;
    private readonly InputAction m_CashRegisterMinigame_Times;
    private readonly InputAction m_CashRegisterMinigame_PageLeft;
    private readonly InputAction m_CashRegisterMinigame_PageRight;
    private readonly InputAction m_CashRegisterMinigame_Exit;
    private readonly InputAction m_CashRegisterMinigame_ToggleCatalogue;

    // CashRegisterScan
    private readonly InputActionMap m_CashRegisterScan;
    /// <summary>
    /// Confirm and ConfirmPS4 are separate fields in this map, in the same way that Interact and
    /// InteractPS4 are in the Player map.
    /// </summary>
    private readonly InputAction m_CashRegisterScan_Confirm;
    private readonly InputAction m_CashRegisterScan_ConfirmPS4;
    private readonly InputAction m_CashRegisterScan_RotateClockwise;
    private readonly InputAction m_CashRegisterScan_RotateCounterClockwise;
    private readonly InputAction m_CashRegisterScan_Direction;

    // UIExplainer
    private readonly InputActionMap m_UIExplainer;
    /// <summary>
    /// UIExplainer and Camera each hold only one action, yet each still keeps its own map field, so
    /// it can be reached as a map as well as through its single action.
    /// </summary>
    private readonly InputAction m_UIExplainer_Continue;

    // Camera
    private readonly InputActionMap m_Camera;
    private readonly InputAction m_Camera_FreeMove;
}
