// Stand-in for the Input System code generator's output (not available here): the generated half of PlayerInputActions,
// with the bindings JSON (plain keyboard, mouse and gamepad bindings), the collection members and one wrapper per map.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.Utilities;

public partial class @PlayerInputActions : IInputActionCollection2, IDisposable
{
    /// <summary>
    /// Builds a fresh InputActionAsset from the JSON below, then looks up each map and action once
    /// and keeps them in fields, so the wrapper structs further down only read fields and never
    /// search by name. Every lookup passes throwIfNotFound: true, so a map or action renamed in the
    /// JSON but not in these lookups makes construction throw instead of leaving a null field. Each
    /// instance owns its own asset, so two instances keep separate enabled states, binding masks
    /// and device lists.
    /// </summary>
    public @PlayerInputActions()
    {
        // The JSON declares eleven action maps and two control schemes. Every binding except a
        // composite's parent entry names its scheme in groups, either Keyboard&Mouse or Gamepad,
        // and that field is what bindingMask and the schemes filter on. The same control often
        // appears in several maps. Keyboard E drives Player Interact, UI TabRight,
        // CashRegisterMinigame PageRight and CashRegisterScan RotateClockwise, and keyboard Enter
        // drives one action in each of six maps. Which actions react to a press therefore depends
        // only on which maps are enabled at that moment.
        asset = InputActionAsset.FromJson(@"{
        ""name"": ""PlayerInputActions"",
        ""maps"": [
            {
                ""name"": ""Player"",
                ""id"": ""b8e582c6-3f4a-5c83-bfeb-d9ecbff3f64b"",
                ""actions"": [
                    {""name"": ""Move"", ""type"": ""Value"", ""id"": ""a50faea6-7264-5031-9fa7-be78d5eaad2b"", ""expectedControlType"": ""Vector2"", ""initialStateCheck"": true},
                    {""name"": ""Face"", ""type"": ""Value"", ""id"": ""b0651a84-4a71-5416-8ff1-3f6f0f8ec86a"", ""expectedControlType"": ""Vector2"", ""initialStateCheck"": true},
                    {""name"": ""Sprint"", ""type"": ""Button"", ""id"": ""d86b7649-cf49-5a02-bf3d-d714cbf9e35c"", ""expectedControlType"": ""Button""},
                    {""name"": ""DEBUGHideMainMenuUI"", ""type"": ""Button"", ""id"": ""1c2d6bff-db76-56cc-a711-5dd12abab487"", ""expectedControlType"": ""Button""},
                    {""name"": ""DEBUGToggleCheats"", ""type"": ""Button"", ""id"": ""ba768f67-13a4-55a7-84b8-cbcdfbb527e6"", ""expectedControlType"": ""Button""},
                    {""name"": ""DEBUGCombo"", ""type"": ""Button"", ""id"": ""0f5843c7-6c33-5d1f-95d8-d20fa64edd8f"", ""expectedControlType"": ""Button""},
                    {""name"": ""Interact"", ""type"": ""Button"", ""id"": ""e7bc07fb-4bd5-527c-a149-94f93482fee5"", ""expectedControlType"": ""Button""},
                    {""name"": ""InteractPS4"", ""type"": ""Button"", ""id"": ""b09d7aca-0189-5cc0-9abf-fb163c18fdbc"", ""expectedControlType"": ""Button""},
                    {""name"": ""InteractAlt"", ""type"": ""Button"", ""id"": ""2e5538a9-a37d-5711-b4df-7c20093a6646"", ""expectedControlType"": ""Button""}
                ],
                ""bindings"": [
                    {""name"": ""WASD"", ""id"": ""c25314c4-5020-5cda-a382-b10de84caac2"", ""path"": ""2DVector"", ""action"": ""Move"", ""isComposite"": true},
                    {""name"": ""up"", ""id"": ""768ff4f0-ea23-515c-9938-bbe1528f1846"", ""path"": ""<Keyboard>/w"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Move"", ""isPartOfComposite"": true},
                    {""name"": ""down"", ""id"": ""d5379d02-11ca-596b-8c2d-276f98fbb296"", ""path"": ""<Keyboard>/s"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Move"", ""isPartOfComposite"": true},
                    {""name"": ""left"", ""id"": ""125589bd-3561-57cb-b4ab-e2c3f29c4692"", ""path"": ""<Keyboard>/a"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Move"", ""isPartOfComposite"": true},
                    {""name"": ""right"", ""id"": ""4594290c-40ea-5ce5-96c1-bd615c69b8d0"", ""path"": ""<Keyboard>/d"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Move"", ""isPartOfComposite"": true},
                    {""name"": ""Arrows"", ""id"": ""18dd9126-21c2-5ec1-9310-f57866cce9f8"", ""path"": ""2DVector"", ""action"": ""Move"", ""isComposite"": true},
                    {""name"": ""up"", ""id"": ""153be693-4d40-5f8d-8957-5b41ca7bf967"", ""path"": ""<Keyboard>/upArrow"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Move"", ""isPartOfComposite"": true},
                    {""name"": ""down"", ""id"": ""234819c0-84ef-5508-8758-320a4411827c"", ""path"": ""<Keyboard>/downArrow"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Move"", ""isPartOfComposite"": true},
                    {""name"": ""left"", ""id"": ""90175cc2-afb9-58c5-864e-be8eb86919c5"", ""path"": ""<Keyboard>/leftArrow"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Move"", ""isPartOfComposite"": true},
                    {""name"": ""right"", ""id"": ""c1b3f923-9a4d-5d81-bff2-9a17b6b50c13"", ""path"": ""<Keyboard>/rightArrow"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Move"", ""isPartOfComposite"": true},
                    {""name"": """", ""id"": ""76a7864a-41da-559a-b1d7-0acfaaaef053"", ""path"": ""<Gamepad>/leftStick"", ""groups"": ""Gamepad"", ""action"": ""Move""},
                    {""name"": ""IJKL"", ""id"": ""af1c1dd0-8a9f-5286-8bad-627e04dbcaa1"", ""path"": ""2DVector"", ""action"": ""Face"", ""isComposite"": true},
                    {""name"": ""up"", ""id"": ""8b159e4b-5e6f-5f8d-84d7-6d49a83a97eb"", ""path"": ""<Keyboard>/i"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Face"", ""isPartOfComposite"": true},
                    {""name"": ""down"", ""id"": ""251cbe09-e489-5ace-b65d-0ed7e24ef621"", ""path"": ""<Keyboard>/k"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Face"", ""isPartOfComposite"": true},
                    {""name"": ""left"", ""id"": ""6cfe5aa1-d15c-5400-83e8-434033db3c5d"", ""path"": ""<Keyboard>/j"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Face"", ""isPartOfComposite"": true},
                    {""name"": ""right"", ""id"": ""88c5b681-2ef9-5931-b0aa-d3a7636b37a5"", ""path"": ""<Keyboard>/l"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Face"", ""isPartOfComposite"": true},
                    {""name"": """", ""id"": ""fab24241-1c92-5fb1-86b5-4e86336903af"", ""path"": ""<Gamepad>/rightStick"", ""groups"": ""Gamepad"", ""action"": ""Face""},
                    {""name"": """", ""id"": ""168de153-b269-5112-8e7b-d5f0d8615911"", ""path"": ""<Keyboard>/leftShift"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Sprint""},
                    {""name"": """", ""id"": ""dd932a04-202d-5ba0-b7aa-3282b08b5b8e"", ""path"": ""<Gamepad>/leftTrigger"", ""groups"": ""Gamepad"", ""action"": ""Sprint""},
                    {""name"": """", ""id"": ""c4af028c-8a79-588b-aa2b-41c0ffdf8182"", ""path"": ""<Keyboard>/f2"", ""groups"": ""Keyboard&Mouse"", ""action"": ""DEBUGHideMainMenuUI""},
                    {""name"": """", ""id"": ""a44f4992-1dff-5afc-9b68-27f01aa990de"", ""path"": ""<Gamepad>/rightStickPress"", ""groups"": ""Gamepad"", ""action"": ""DEBUGHideMainMenuUI""},
                    {""name"": """", ""id"": ""4cbed974-ce84-5afb-8498-312e8801ecb6"", ""path"": ""<Keyboard>/f1"", ""groups"": ""Keyboard&Mouse"", ""action"": ""DEBUGToggleCheats""},
                    {""name"": """", ""id"": ""94ca34db-d943-56e3-8037-ff3d381928ee"", ""path"": ""<Gamepad>/leftStickPress"", ""groups"": ""Gamepad"", ""action"": ""DEBUGToggleCheats""},
                    {""name"": """", ""id"": ""dbe001b7-f47b-5490-80d2-afbf408d37ca"", ""path"": ""<Keyboard>/leftCtrl"", ""groups"": ""Keyboard&Mouse"", ""action"": ""DEBUGCombo""},
                    {""name"": """", ""id"": ""ab4d4bb1-3a92-55da-b812-1c13f7faecf9"", ""path"": ""<Gamepad>/leftShoulder"", ""groups"": ""Gamepad"", ""action"": ""DEBUGCombo""},
                    {""name"": """", ""id"": ""9600940f-745a-5f0b-af4e-5e018df00731"", ""path"": ""<Keyboard>/e"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Interact""},
                    {""name"": """", ""id"": ""3292b781-47ad-5073-b794-d58b9fc72c9b"", ""path"": ""<Mouse>/leftButton"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Interact""},
                    {""name"": """", ""id"": ""9030757b-4a72-5b46-94ce-80dcc1a0a789"", ""path"": ""<Gamepad>/buttonSouth"", ""groups"": ""Gamepad"", ""action"": ""Interact""},
                    {""name"": """", ""id"": ""71ef5898-1221-5b7a-9f2d-be8d1af2713f"", ""path"": ""<Keyboard>/enter"", ""groups"": ""Keyboard&Mouse"", ""action"": ""InteractPS4""},
                    {""name"": """", ""id"": ""7e05f464-9827-5a9a-a07d-87998e41cb14"", ""path"": ""<Gamepad>/buttonEast"", ""groups"": ""Gamepad"", ""action"": ""InteractPS4""},
                    {""name"": """", ""id"": ""a624ccb2-425c-5aea-9f3f-ef8279788423"", ""path"": ""<Keyboard>/q"", ""groups"": ""Keyboard&Mouse"", ""action"": ""InteractAlt""},
                    {""name"": """", ""id"": ""e70f1c57-c460-5651-9580-f9eb187aa70b"", ""path"": ""<Mouse>/rightButton"", ""groups"": ""Keyboard&Mouse"", ""action"": ""InteractAlt""},
                    {""name"": """", ""id"": ""68953f9c-a61f-55e1-aba1-29e86b37b1b2"", ""path"": ""<Gamepad>/buttonWest"", ""groups"": ""Gamepad"", ""action"": ""InteractAlt""}
                ]
            },
            {
                ""name"": ""Inventory"",
                ""id"": ""07d4ef7d-8c06-5765-b2f6-b707bdc68caf"",
                ""actions"": [
                    {""name"": ""Select1"", ""type"": ""Button"", ""id"": ""cffb7bce-8176-5132-b934-156b6ce78eee"", ""expectedControlType"": ""Button""},
                    {""name"": ""Select2"", ""type"": ""Button"", ""id"": ""416faa17-5b26-53c2-8b5c-097698625d8e"", ""expectedControlType"": ""Button""},
                    {""name"": ""Select3"", ""type"": ""Button"", ""id"": ""f7afb943-eb26-5e24-a4ae-c1f22e6f7e99"", ""expectedControlType"": ""Button""},
                    {""name"": ""Select4"", ""type"": ""Button"", ""id"": ""bbe0a717-7437-5026-ae8e-37d59e62c042"", ""expectedControlType"": ""Button""},
                    {""name"": ""Select5"", ""type"": ""Button"", ""id"": ""475254dd-4f6c-57a5-8e85-611e24d0d753"", ""expectedControlType"": ""Button""},
                    {""name"": ""Select6"", ""type"": ""Button"", ""id"": ""6d6e6e30-2973-5f13-8c57-9197ccdf0bf8"", ""expectedControlType"": ""Button""},
                    {""name"": ""Select7"", ""type"": ""Button"", ""id"": ""76c5b77c-6caf-57b6-8283-e48cfeccd6a7"", ""expectedControlType"": ""Button""},
                    {""name"": ""Select8"", ""type"": ""Button"", ""id"": ""61307c9f-54cc-516a-90ac-db0f7bf3601e"", ""expectedControlType"": ""Button""},
                    {""name"": ""Select9"", ""type"": ""Button"", ""id"": ""c03d7207-79f5-59e9-9a63-07101d647a6f"", ""expectedControlType"": ""Button""},
                    {""name"": ""Select0"", ""type"": ""Button"", ""id"": ""a3eba8e5-7f98-59b8-bf1c-8df6f46e145d"", ""expectedControlType"": ""Button""},
                    {""name"": ""Right"", ""type"": ""Button"", ""id"": ""a81cc7ee-7bfa-5662-aeda-d1c5ee7caf3b"", ""expectedControlType"": ""Button""},
                    {""name"": ""Left"", ""type"": ""Button"", ""id"": ""44a8cae3-9a47-57ff-be0c-d9d349917e68"", ""expectedControlType"": ""Button""},
                    {""name"": ""Scroll"", ""type"": ""Value"", ""id"": ""a7c28132-d5e0-53ad-b361-be74203c183d"", ""expectedControlType"": ""Axis"", ""initialStateCheck"": true}
                ],
                ""bindings"": [
                    {""name"": """", ""id"": ""9ca61a90-6923-5015-a95b-e39997edd633"", ""path"": ""<Keyboard>/1"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Select1""},
                    {""name"": """", ""id"": ""0d851aa6-bc96-5993-88ba-fd44094e8ea2"", ""path"": ""<Keyboard>/2"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Select2""},
                    {""name"": """", ""id"": ""5b7f2333-a61a-54fb-9ff0-26539ca2d9aa"", ""path"": ""<Keyboard>/3"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Select3""},
                    {""name"": """", ""id"": ""876498c6-945f-5ce6-b959-888974f2aed5"", ""path"": ""<Keyboard>/4"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Select4""},
                    {""name"": """", ""id"": ""59778971-1b44-52e4-84de-ac23653001ac"", ""path"": ""<Keyboard>/5"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Select5""},
                    {""name"": """", ""id"": ""49fdf0e5-1c44-5c0d-8512-ba5aeb3599b4"", ""path"": ""<Keyboard>/6"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Select6""},
                    {""name"": """", ""id"": ""e50b76c4-4d03-5810-8e46-efa7a3605828"", ""path"": ""<Keyboard>/7"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Select7""},
                    {""name"": """", ""id"": ""571b65d8-b9bc-5e7c-bf41-8f2a8a9744e0"", ""path"": ""<Keyboard>/8"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Select8""},
                    {""name"": """", ""id"": ""180d2442-29ab-55ac-85fe-bfa500e4dbfd"", ""path"": ""<Keyboard>/9"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Select9""},
                    {""name"": """", ""id"": ""e8210de2-a109-5bbc-aa4c-bb04d5cbcae0"", ""path"": ""<Keyboard>/0"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Select0""},
                    {""name"": """", ""id"": ""bd5d3f46-13f1-5360-b798-fd963a3492d6"", ""path"": ""<Keyboard>/x"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Right""},
                    {""name"": """", ""id"": ""3ee11b34-e0f6-5ddc-9dce-f3a1a79c9cac"", ""path"": ""<Gamepad>/rightShoulder"", ""groups"": ""Gamepad"", ""action"": ""Right""},
                    {""name"": """", ""id"": ""f0069b54-e7f2-55a3-b746-eb7d09dfc1f8"", ""path"": ""<Keyboard>/z"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Left""},
                    {""name"": """", ""id"": ""a3174fff-18db-585a-aa46-41c54f4a82f0"", ""path"": ""<Gamepad>/leftShoulder"", ""groups"": ""Gamepad"", ""action"": ""Left""},
                    {""name"": """", ""id"": ""94986ad9-bee9-583a-bf31-3cd2c4c0e110"", ""path"": ""<Mouse>/scroll/y"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Scroll""}
                ]
            },
            {
                ""name"": ""Dialogue"",
                ""id"": ""7f818c11-c3b4-52ae-89e1-cd9682ea322e"",
                ""actions"": [
                    {""name"": ""Confirm"", ""type"": ""Button"", ""id"": ""d3c5022c-ac3c-511f-9b0e-8113c4d677da"", ""expectedControlType"": ""Button""},
                    {""name"": ""Skip"", ""type"": ""Button"", ""id"": ""29be23dd-947d-51fc-a379-6b8dc18f63b4"", ""expectedControlType"": ""Button""}
                ],
                ""bindings"": [
                    {""name"": """", ""id"": ""da874d95-3f94-5029-b76d-e1bf6899c3d0"", ""path"": ""<Keyboard>/space"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Confirm""},
                    {""name"": """", ""id"": ""f8a9f888-4207-5daa-991a-81054cc26ef2"", ""path"": ""<Mouse>/leftButton"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Confirm""},
                    {""name"": """", ""id"": ""7edbb4e7-6725-58ba-99aa-0f2e7ac0b7fa"", ""path"": ""<Gamepad>/buttonSouth"", ""groups"": ""Gamepad"", ""action"": ""Confirm""},
                    {""name"": """", ""id"": ""e9730762-364d-537e-ad49-95dd52756986"", ""path"": ""<Keyboard>/enter"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Skip""},
                    {""name"": """", ""id"": ""0d9700a0-ed1b-5344-886b-97949d9b16ed"", ""path"": ""<Gamepad>/buttonNorth"", ""groups"": ""Gamepad"", ""action"": ""Skip""}
                ]
            },
            {
                ""name"": ""UI"",
                ""id"": ""8c4c5737-3994-5a4f-966b-64cf9d9def69"",
                ""actions"": [
                    {""name"": ""Confirm"", ""type"": ""Button"", ""id"": ""c5e89257-f7b4-5f42-9c99-80e7a837db8e"", ""expectedControlType"": ""Button""},
                    {""name"": ""Exit"", ""type"": ""Button"", ""id"": ""57878a64-ca13-58e1-b3e9-19094b753349"", ""expectedControlType"": ""Button""},
                    {""name"": ""Up"", ""type"": ""Button"", ""id"": ""6d197c99-6e44-52ec-b55b-a6abb159f868"", ""expectedControlType"": ""Button""},
                    {""name"": ""Down"", ""type"": ""Button"", ""id"": ""22abb6c4-4751-526a-b7f1-adfa7b12be80"", ""expectedControlType"": ""Button""},
                    {""name"": ""HideMenuUI"", ""type"": ""Button"", ""id"": ""47e90448-4ad6-5b81-b019-702c73335203"", ""expectedControlType"": ""Button""},
                    {""name"": ""TabLeft"", ""type"": ""Button"", ""id"": ""800d6258-c682-570c-b52e-b18f4a9e6e62"", ""expectedControlType"": ""Button""},
                    {""name"": ""TabRight"", ""type"": ""Button"", ""id"": ""e7e7c22b-22b2-5307-af31-4058918a9c1a"", ""expectedControlType"": ""Button""},
                    {""name"": ""AnyButton"", ""type"": ""Button"", ""id"": ""c1912771-cde9-5702-bfe7-a1abada18694"", ""expectedControlType"": ""Button""}
                ],
                ""bindings"": [
                    {""name"": """", ""id"": ""c5e0d25b-80c0-5d09-862c-50e8e63d898a"", ""path"": ""<Keyboard>/enter"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Confirm""},
                    {""name"": """", ""id"": ""c86b397d-728c-573a-9b54-3a528e31ff67"", ""path"": ""<Keyboard>/escape"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Exit""},
                    {""name"": """", ""id"": ""ab7b34dd-7cee-5a74-aece-cbcc01909af4"", ""path"": ""<Keyboard>/upArrow"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Up""},
                    {""name"": """", ""id"": ""5a245be3-f2d6-5583-9bc2-4a5bdd6b3aaf"", ""path"": ""<Keyboard>/w"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Up""},
                    {""name"": """", ""id"": ""da4be7b1-19c7-5467-b991-3d82aa12943e"", ""path"": ""<Gamepad>/dpad/up"", ""groups"": ""Gamepad"", ""action"": ""Up""},
                    {""name"": """", ""id"": ""9e13cc8a-cbe1-52bd-afb4-7c2c73375369"", ""path"": ""<Keyboard>/downArrow"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Down""},
                    {""name"": """", ""id"": ""8db447c7-c0b4-5bb1-9c55-d59c0b8c3219"", ""path"": ""<Keyboard>/s"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Down""},
                    {""name"": """", ""id"": ""15ab513b-7cb0-587b-9fed-9f5ad420a52f"", ""path"": ""<Gamepad>/dpad/down"", ""groups"": ""Gamepad"", ""action"": ""Down""},
                    {""name"": """", ""id"": ""e1a38fef-1970-595f-a323-aaaee580b238"", ""path"": ""<Keyboard>/f3"", ""groups"": ""Keyboard&Mouse"", ""action"": ""HideMenuUI""},
                    {""name"": """", ""id"": ""99664ee8-be0f-5c0d-8a9b-46d6fd513c72"", ""path"": ""<Gamepad>/rightStickPress"", ""groups"": ""Gamepad"", ""action"": ""HideMenuUI""},
                    {""name"": """", ""id"": ""e4050c8b-c63e-592c-a274-c3ab0a5748f9"", ""path"": ""<Keyboard>/q"", ""groups"": ""Keyboard&Mouse"", ""action"": ""TabLeft""},
                    {""name"": """", ""id"": ""36d6965e-ef17-5e7b-aeb2-345d8b74b6dc"", ""path"": ""<Gamepad>/leftShoulder"", ""groups"": ""Gamepad"", ""action"": ""TabLeft""},
                    {""name"": """", ""id"": ""f1ae2c0c-5ed3-5832-b965-81ff3c7b1ffb"", ""path"": ""<Keyboard>/e"", ""groups"": ""Keyboard&Mouse"", ""action"": ""TabRight""},
                    {""name"": """", ""id"": ""d6f37aa9-3329-57d7-9097-29c4088116f6"", ""path"": ""<Gamepad>/rightShoulder"", ""groups"": ""Gamepad"", ""action"": ""TabRight""},
                    {""name"": """", ""id"": ""8f7acd6c-9853-5469-afc4-3dc644c0d028"", ""path"": ""<Keyboard>/anyKey"", ""groups"": ""Keyboard&Mouse"", ""action"": ""AnyButton""},
                    {""name"": """", ""id"": ""7a3b18a0-c2dd-5784-b5fc-d4925a8664b5"", ""path"": ""<Mouse>/leftButton"", ""groups"": ""Keyboard&Mouse"", ""action"": ""AnyButton""},
                    {""name"": """", ""id"": ""4aa03279-c6af-5fd7-a30b-0fe33440b6d9"", ""path"": ""<Gamepad>/buttonSouth"", ""groups"": ""Gamepad"", ""action"": ""AnyButton""},
                    {""name"": """", ""id"": ""0f30b26b-1b95-50a0-9f11-ea6e697ace6d"", ""path"": ""<Gamepad>/start"", ""groups"": ""Gamepad"", ""action"": ""AnyButton""}
                ]
            },
            {
                ""name"": ""PDA"",
                ""id"": ""1b599077-cb8c-54c4-a709-ff77a3b9f439"",
                ""actions"": [
                    {""name"": ""Settings"", ""type"": ""Button"", ""id"": ""936063ac-b881-5376-a795-6583b7e6f1b5"", ""expectedControlType"": ""Button""},
                    {""name"": ""Planner"", ""type"": ""Button"", ""id"": ""0609a894-0b86-5a0b-86a5-f35710faba4f"", ""expectedControlType"": ""Button""},
                    {""name"": ""Map"", ""type"": ""Button"", ""id"": ""d3e4de9f-9892-5255-871f-bd577d12fc12"", ""expectedControlType"": ""Button""},
                    {""name"": ""Inventory"", ""type"": ""Button"", ""id"": ""f5240778-859d-5fa4-8f77-8715adaf0db0"", ""expectedControlType"": ""Button""}
                ],
                ""bindings"": [
                    {""name"": """", ""id"": ""9db8f277-89b9-57b9-85c1-5407fa6e4553"", ""path"": ""<Keyboard>/escape"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Settings""},
                    {""name"": """", ""id"": ""ff7e65b8-ab3e-5fd4-9233-d44e74aa9c9d"", ""path"": ""<Gamepad>/start"", ""groups"": ""Gamepad"", ""action"": ""Settings""},
                    {""name"": """", ""id"": ""e93265d7-21cd-5a66-a633-bfdc7e7e9fac"", ""path"": ""<Keyboard>/tab"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Planner""},
                    {""name"": """", ""id"": ""2f14312a-ded3-5672-9330-69d563f4ebda"", ""path"": ""<Gamepad>/select"", ""groups"": ""Gamepad"", ""action"": ""Planner""},
                    {""name"": """", ""id"": ""bb4dd89b-264a-50d7-8af2-874761a8a44a"", ""path"": ""<Keyboard>/m"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Map""},
                    {""name"": """", ""id"": ""097d389c-4fa9-53f2-9504-527d35db1af3"", ""path"": ""<Keyboard>/i"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Inventory""}
                ]
            },
            {
                ""name"": ""GamepadUI"",
                ""id"": ""49d0c3bd-2088-5373-803c-f63827f25861"",
                ""actions"": [
                    {""name"": ""Select"", ""type"": ""Button"", ""id"": ""77a09866-bae9-58fb-93a3-093e80d87902"", ""expectedControlType"": ""Button""},
                    {""name"": ""Back"", ""type"": ""Button"", ""id"": ""d844223c-a2a3-527b-a796-a6f220d81637"", ""expectedControlType"": ""Button""},
                    {""name"": ""ScrollLeft"", ""type"": ""Button"", ""id"": ""f1c018bf-2119-5933-b901-a06b581ee986"", ""expectedControlType"": ""Button""},
                    {""name"": ""ScrollRight"", ""type"": ""Button"", ""id"": ""0d4b2e55-b59f-566c-a22a-19401d9fe9ef"", ""expectedControlType"": ""Button""},
                    {""name"": ""Move"", ""type"": ""Value"", ""id"": ""6b564a1b-072d-5172-b45f-9c4562eab0af"", ""expectedControlType"": ""Vector2"", ""initialStateCheck"": true},
                    {""name"": ""MoveAlt"", ""type"": ""Value"", ""id"": ""647630ec-18a8-5d26-89ee-bad59f79f810"", ""expectedControlType"": ""Vector2"", ""initialStateCheck"": true}
                ],
                ""bindings"": [
                    {""name"": """", ""id"": ""70059a45-f197-5c40-84c4-7de44effd4c5"", ""path"": ""<Gamepad>/buttonSouth"", ""groups"": ""Gamepad"", ""action"": ""Select""},
                    {""name"": """", ""id"": ""f0ef3eda-280a-54be-b386-ded717cb2064"", ""path"": ""<Gamepad>/buttonEast"", ""groups"": ""Gamepad"", ""action"": ""Back""},
                    {""name"": """", ""id"": ""50f63292-66d3-537b-9fd0-e88c404d95d7"", ""path"": ""<Gamepad>/leftTrigger"", ""groups"": ""Gamepad"", ""action"": ""ScrollLeft""},
                    {""name"": """", ""id"": ""78228e08-0f21-548b-b1ce-3f10d328fb90"", ""path"": ""<Gamepad>/rightTrigger"", ""groups"": ""Gamepad"", ""action"": ""ScrollRight""},
                    {""name"": """", ""id"": ""dc59354a-3f7d-502b-b4b9-266a5eeb7619"", ""path"": ""<Gamepad>/leftStick"", ""groups"": ""Gamepad"", ""action"": ""Move""},
                    {""name"": """", ""id"": ""47db8543-9677-51c0-aeaf-723152b9d5d6"", ""path"": ""<Gamepad>/dpad"", ""groups"": ""Gamepad"", ""action"": ""MoveAlt""}
                ]
            },
            {
                ""name"": ""GamepadManager"",
                ""id"": ""53c16385-a11c-566d-b8c4-ff8bb14d68ef"",
                ""actions"": [
                    {""name"": ""AnyMouse"", ""type"": ""PassThrough"", ""id"": ""b7395018-1c8d-55c2-aa66-9cdca772b389"", ""expectedControlType"": ""Button"", ""initialStateCheck"": true},
                    {""name"": ""AnyGamepad"", ""type"": ""PassThrough"", ""id"": ""4a4e6e66-b354-5da2-80e0-83d78aec73c0"", ""expectedControlType"": ""Button"", ""initialStateCheck"": true}
                ],
                ""bindings"": [
                    {""name"": """", ""id"": ""3a5afa9e-90ad-57aa-ac0d-5d531df0e392"", ""path"": ""<Keyboard>/anyKey"", ""groups"": ""Keyboard&Mouse"", ""action"": ""AnyMouse""},
                    {""name"": """", ""id"": ""51889f48-2bad-5464-bd22-f1bf6b9ae7e8"", ""path"": ""<Mouse>/leftButton"", ""groups"": ""Keyboard&Mouse"", ""action"": ""AnyMouse""},
                    {""name"": """", ""id"": ""859fb25e-0932-5b63-a068-6979f3673574"", ""path"": ""<Mouse>/rightButton"", ""groups"": ""Keyboard&Mouse"", ""action"": ""AnyMouse""},
                    {""name"": """", ""id"": ""db630bc2-0fe5-5ff8-bf77-b1a8f1e1e115"", ""path"": ""<Gamepad>/buttonSouth"", ""groups"": ""Gamepad"", ""action"": ""AnyGamepad""},
                    {""name"": """", ""id"": ""51e009b1-790a-5e2d-965b-9f52d7481d9e"", ""path"": ""<Gamepad>/buttonEast"", ""groups"": ""Gamepad"", ""action"": ""AnyGamepad""},
                    {""name"": """", ""id"": ""7108d691-26e8-5931-ab10-8ac881272da2"", ""path"": ""<Gamepad>/buttonWest"", ""groups"": ""Gamepad"", ""action"": ""AnyGamepad""},
                    {""name"": """", ""id"": ""f492ffcc-4e44-531d-aef8-9ee9d8f487ae"", ""path"": ""<Gamepad>/buttonNorth"", ""groups"": ""Gamepad"", ""action"": ""AnyGamepad""},
                    {""name"": """", ""id"": ""6c87333f-edb0-5ebb-83c2-36a3f24f0d56"", ""path"": ""<Gamepad>/start"", ""groups"": ""Gamepad"", ""action"": ""AnyGamepad""},
                    {""name"": """", ""id"": ""620d9d5e-4a37-5e4e-86ba-149280664bcf"", ""path"": ""<Gamepad>/select"", ""groups"": ""Gamepad"", ""action"": ""AnyGamepad""},
                    {""name"": """", ""id"": ""b8102e5a-fcf8-56d2-9688-82f6e8a8c5cc"", ""path"": ""<Gamepad>/leftStick"", ""groups"": ""Gamepad"", ""action"": ""AnyGamepad""},
                    {""name"": """", ""id"": ""6541d08f-1bf6-5159-9009-a93200692368"", ""path"": ""<Gamepad>/dpad"", ""groups"": ""Gamepad"", ""action"": ""AnyGamepad""}
                ]
            },
            {
                ""name"": ""CashRegisterMinigame"",
                ""id"": ""9ad21029-2bcd-5bc2-b844-5f05c09a9961"",
                ""actions"": [
                    {""name"": ""Confirm"", ""type"": ""Button"", ""id"": ""b9e25e91-dccd-5b46-ba6b-c77954565e49"", ""expectedControlType"": ""Button""},
                    {""name"": ""ControllerConfirm"", ""type"": ""Button"", ""id"": ""ab402a0c-810a-5b7c-9c9b-2d6ec564c154"", ""expectedControlType"": ""Button""},
                    {""name"": ""ControllerMove"", ""type"": ""Value"", ""id"": ""9b3832fe-9971-5b10-acf9-2080aadb460d"", ""expectedControlType"": ""Vector2"", ""initialStateCheck"": true},
                    {""name"": ""ControllerZero"", ""type"": ""Button"", ""id"": ""ccdd269e-4d44-50f5-a8e4-d4ad20662caf"", ""expectedControlType"": ""Button""},
                    {""name"": ""ControllerSelect"", ""type"": ""Button"", ""id"": ""1900e979-7bf1-554f-97cf-3fe4df687329"", ""expectedControlType"": ""Button""},
                    {""name"": ""ControllerClear"", ""type"": ""Button"", ""id"": ""6594aa47-9aef-5e88-b411-42a2c04ccf33"", ""expectedControlType"": ""Button""},
                    {""name"": ""ControllerTimes"", ""type"": ""Button"", ""id"": ""b982be6a-3a6d-569a-91c2-adcd2f897d40"", ""expectedControlType"": ""Button""},
                    {""name"": ""Clear"", ""type"": ""Button"", ""id"": ""0c022093-d8b3-5ef1-91c5-66cb14019eb3"", ""expectedControlType"": ""Button""},
                    {""name"": ""Zero"", ""type"": ""Button"", ""id"": ""9c26bc1d-9757-5351-937b-e45ee8e9bf6c"", ""expectedControlType"": ""Button""},
                    {""name"": ""One"", ""type"": ""Button"", ""id"": ""fa6887e9-cf01-5e6b-b4e7-1070ff32b82e"", ""expectedControlType"": ""Button""},
                    {""name"": ""Two"", ""type"": ""Button"", ""id"": ""4ab7a8a5-2698-567e-97a4-3a0a7ec22d35"", ""expectedControlType"": ""Button""},
                    {""name"": ""Three"", ""type"": ""Button"", ""id"": ""1684a7b6-a4d3-5a22-97e8-f34fe4ef34e4"", ""expectedControlType"": ""Button""},
                    {""name"": ""Four"", ""type"": ""Button"", ""id"": ""fb9f5cdb-2475-51d9-a441-bb6e314c214e"", ""expectedControlType"": ""Button""},
                    {""name"": ""Five"", ""type"": ""Button"", ""id"": ""33f160d5-fbe8-528b-a6b1-f86f33c68a16"", ""expectedControlType"": ""Button""},
                    {""name"": ""Six"", ""type"": ""Button"", ""id"": ""8afcb6c4-80d4-5e0c-975b-1d1c32aa81ef"", ""expectedControlType"": ""Button""},
                    {""name"": ""Seven"", ""type"": ""Button"", ""id"": ""d4abd378-5b3b-596c-a2d0-8a0d087b51d7"", ""expectedControlType"": ""Button""},
                    {""name"": ""Eight"", ""type"": ""Button"", ""id"": ""efb79dc8-1f5a-5b54-860a-16fb34309809"", ""expectedControlType"": ""Button""},
                    {""name"": ""Nine"", ""type"": ""Button"", ""id"": ""5cf12ce0-24df-5521-9f08-ac9cdd83d4a3"", ""expectedControlType"": ""Button""},
                    {""name"": ""Plus"", ""type"": ""Button"", ""id"": ""649fb4d4-94fd-5cf1-9e57-aec0e28194cf"", ""expectedControlType"": ""Button""},
                    {""name"": ""Times"", ""type"": ""Button"", ""id"": ""56286611-5f6d-5fba-ba70-ccca4496890a"", ""expectedControlType"": ""Button""},
                    {""name"": ""PageLeft"", ""type"": ""Button"", ""id"": ""5ebd3728-9fed-56a2-9e4e-6ade9b182360"", ""expectedControlType"": ""Button""},
                    {""name"": ""PageRight"", ""type"": ""Button"", ""id"": ""8a7d4fdb-4056-52bb-b978-90ce161906aa"", ""expectedControlType"": ""Button""},
                    {""name"": ""Exit"", ""type"": ""Button"", ""id"": ""726805d0-1359-50ed-a710-5c60d403fa5c"", ""expectedControlType"": ""Button""},
                    {""name"": ""ToggleCatalogue"", ""type"": ""Button"", ""id"": ""2780ba5b-54f2-59b5-8f15-d4ac7f17a4da"", ""expectedControlType"": ""Button""}
                ],
                ""bindings"": [
                    {""name"": """", ""id"": ""394ee967-9fb2-5315-91ed-ebba57a92dd9"", ""path"": ""<Keyboard>/enter"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Confirm""},
                    {""name"": """", ""id"": ""bbee4bbf-6b3a-5d34-95ed-690d9256c795"", ""path"": ""<Keyboard>/numpadEnter"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Confirm""},
                    {""name"": """", ""id"": ""43169be5-65ea-569f-92c6-750f6a5387ab"", ""path"": ""<Gamepad>/start"", ""groups"": ""Gamepad"", ""action"": ""ControllerConfirm""},
                    {""name"": """", ""id"": ""103202c4-9646-5ea7-bedf-c41c5bd9426d"", ""path"": ""<Gamepad>/leftStick"", ""groups"": ""Gamepad"", ""action"": ""ControllerMove""},
                    {""name"": """", ""id"": ""29ea786a-4d75-57b4-8a1a-eafafaa354ff"", ""path"": ""<Gamepad>/dpad"", ""groups"": ""Gamepad"", ""action"": ""ControllerMove""},
                    {""name"": """", ""id"": ""3e6ac5aa-c6f2-5fb3-86b1-87e57bc6e4df"", ""path"": ""<Gamepad>/buttonNorth"", ""groups"": ""Gamepad"", ""action"": ""ControllerZero""},
                    {""name"": """", ""id"": ""4a11f5e1-6057-5ab1-b628-6db40a9ed171"", ""path"": ""<Gamepad>/buttonSouth"", ""groups"": ""Gamepad"", ""action"": ""ControllerSelect""},
                    {""name"": """", ""id"": ""3d7e0c1f-f7b8-5c62-924c-b3f018697109"", ""path"": ""<Gamepad>/buttonWest"", ""groups"": ""Gamepad"", ""action"": ""ControllerClear""},
                    {""name"": """", ""id"": ""60342607-abdc-50b7-8e17-0fcab830f981"", ""path"": ""<Gamepad>/rightTrigger"", ""groups"": ""Gamepad"", ""action"": ""ControllerTimes""},
                    {""name"": """", ""id"": ""f70ee595-19d2-5e09-aea9-d1e89f2b74d4"", ""path"": ""<Keyboard>/backspace"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Clear""},
                    {""name"": """", ""id"": ""e1dc8bc0-2c8f-5db6-89af-cfe7c655dc26"", ""path"": ""<Keyboard>/delete"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Clear""},
                    {""name"": """", ""id"": ""926beec8-1965-566e-ba44-44d71b1ec0b6"", ""path"": ""<Keyboard>/0"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Zero""},
                    {""name"": """", ""id"": ""9da0f37a-5046-5bc6-811f-9f54832e15b4"", ""path"": ""<Keyboard>/numpad0"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Zero""},
                    {""name"": """", ""id"": ""39c1e85a-3de0-58e5-a2ce-d15d4592c097"", ""path"": ""<Keyboard>/1"", ""groups"": ""Keyboard&Mouse"", ""action"": ""One""},
                    {""name"": """", ""id"": ""b96d4097-1abc-588f-aa21-4495b373a993"", ""path"": ""<Keyboard>/numpad1"", ""groups"": ""Keyboard&Mouse"", ""action"": ""One""},
                    {""name"": """", ""id"": ""e5cdaefd-032c-5945-9bfa-6631ca71c2f4"", ""path"": ""<Keyboard>/2"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Two""},
                    {""name"": """", ""id"": ""0c203c5d-b883-5a31-8984-15d6fcdd6c62"", ""path"": ""<Keyboard>/numpad2"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Two""},
                    {""name"": """", ""id"": ""f8c08c6e-5a8f-5fda-afd9-dd539491f632"", ""path"": ""<Keyboard>/3"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Three""},
                    {""name"": """", ""id"": ""8ca5e14b-255e-5383-ae98-dd5eda0d3eb6"", ""path"": ""<Keyboard>/numpad3"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Three""},
                    {""name"": """", ""id"": ""2f0a310e-d20e-5fea-8173-447a8be7e48d"", ""path"": ""<Keyboard>/4"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Four""},
                    {""name"": """", ""id"": ""d18c29d4-1259-57f2-bf45-8ad8b86cce02"", ""path"": ""<Keyboard>/numpad4"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Four""},
                    {""name"": """", ""id"": ""e2be4dd3-669e-55e9-a5e6-3b5dc8898c71"", ""path"": ""<Keyboard>/5"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Five""},
                    {""name"": """", ""id"": ""38fee733-f18e-5582-a679-5adbf5c34e3c"", ""path"": ""<Keyboard>/numpad5"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Five""},
                    {""name"": """", ""id"": ""d50529fc-4ad5-5520-981c-b211148859e2"", ""path"": ""<Keyboard>/6"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Six""},
                    {""name"": """", ""id"": ""01c70e3a-58b8-5eca-9b70-0d08a6681047"", ""path"": ""<Keyboard>/numpad6"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Six""},
                    {""name"": """", ""id"": ""f08e74da-c1a6-5262-b031-7d75c27d61e9"", ""path"": ""<Keyboard>/7"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Seven""},
                    {""name"": """", ""id"": ""c28bfdc9-84c7-5ab2-91ad-60e34888ff34"", ""path"": ""<Keyboard>/numpad7"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Seven""},
                    {""name"": """", ""id"": ""c3f8fd90-1cec-5873-8a35-01752aa68757"", ""path"": ""<Keyboard>/8"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Eight""},
                    {""name"": """", ""id"": ""a953735c-f9ae-5f58-9477-fe1749390962"", ""path"": ""<Keyboard>/numpad8"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Eight""},
                    {""name"": """", ""id"": ""10385820-7006-5164-bec4-080a744c20da"", ""path"": ""<Keyboard>/9"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Nine""},
                    {""name"": """", ""id"": ""7e5d1198-bd50-5748-a0fa-54eeb368bfcb"", ""path"": ""<Keyboard>/numpad9"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Nine""},
                    {""name"": """", ""id"": ""50287e43-88d9-5b72-a7b9-97160155f7b8"", ""path"": ""<Keyboard>/numpadPlus"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Plus""},
                    {""name"": """", ""id"": ""0390a3ca-e79c-5676-9475-c2480260400c"", ""path"": ""<Keyboard>/equals"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Plus""},
                    {""name"": """", ""id"": ""0833fe24-ed70-5d3e-ab27-534cdefc86cb"", ""path"": ""<Keyboard>/numpadMultiply"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Times""},
                    {""name"": """", ""id"": ""4a3bc7cb-1ba5-5579-bb1c-a502b0cb7e9e"", ""path"": ""<Keyboard>/x"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Times""},
                    {""name"": """", ""id"": ""0a40d082-c598-51ed-9b43-2bdbf8288c17"", ""path"": ""<Keyboard>/q"", ""groups"": ""Keyboard&Mouse"", ""action"": ""PageLeft""},
                    {""name"": """", ""id"": ""cef3211d-ff7f-5580-8a70-e035e8e01eea"", ""path"": ""<Gamepad>/leftShoulder"", ""groups"": ""Gamepad"", ""action"": ""PageLeft""},
                    {""name"": """", ""id"": ""f5ec9c48-640c-5b4e-a60c-c3d645f32c71"", ""path"": ""<Keyboard>/e"", ""groups"": ""Keyboard&Mouse"", ""action"": ""PageRight""},
                    {""name"": """", ""id"": ""c30be0c5-72ca-53af-936e-c5b2ef38b702"", ""path"": ""<Gamepad>/rightShoulder"", ""groups"": ""Gamepad"", ""action"": ""PageRight""},
                    {""name"": """", ""id"": ""459015a9-24a0-5c6f-8cc0-ead69dc3df4e"", ""path"": ""<Keyboard>/escape"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Exit""},
                    {""name"": """", ""id"": ""f602ba39-5d04-5fc8-ac48-9e0f1732f84b"", ""path"": ""<Gamepad>/buttonEast"", ""groups"": ""Gamepad"", ""action"": ""Exit""},
                    {""name"": """", ""id"": ""ebb0e69a-0662-5930-8664-5ba7d25e2853"", ""path"": ""<Keyboard>/tab"", ""groups"": ""Keyboard&Mouse"", ""action"": ""ToggleCatalogue""},
                    {""name"": """", ""id"": ""87ad2a27-2f8c-5640-85e0-826d400f7f91"", ""path"": ""<Gamepad>/select"", ""groups"": ""Gamepad"", ""action"": ""ToggleCatalogue""}
                ]
            },
            {
                ""name"": ""CashRegisterScan"",
                ""id"": ""aee81ed2-5ab3-50a7-99a9-ef6c759bc822"",
                ""actions"": [
                    {""name"": ""Confirm"", ""type"": ""Button"", ""id"": ""2744bcf7-67e2-51c5-9961-0a20fd47d9e5"", ""expectedControlType"": ""Button""},
                    {""name"": ""ConfirmPS4"", ""type"": ""Button"", ""id"": ""b123450b-4f29-51b3-955d-4892e3b1e85a"", ""expectedControlType"": ""Button""},
                    {""name"": ""RotateClockwise"", ""type"": ""Button"", ""id"": ""4d4f4107-5066-587a-9e03-3e1427514dd7"", ""expectedControlType"": ""Button""},
                    {""name"": ""RotateCounterClockwise"", ""type"": ""Button"", ""id"": ""6e82d7d2-9c19-5f2a-b312-4e602f75f068"", ""expectedControlType"": ""Button""},
                    {""name"": ""Direction"", ""type"": ""Value"", ""id"": ""e5e9bd9f-9f4c-52f3-b639-e86d4b1498f5"", ""expectedControlType"": ""Vector2"", ""initialStateCheck"": true}
                ],
                ""bindings"": [
                    {""name"": """", ""id"": ""109804d3-8773-5673-a426-f6ab696c2823"", ""path"": ""<Keyboard>/space"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Confirm""},
                    {""name"": """", ""id"": ""b8492e61-c3e1-559a-a211-6036dc424410"", ""path"": ""<Mouse>/leftButton"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Confirm""},
                    {""name"": """", ""id"": ""4e019d7d-c98a-51b4-bc58-68c9d63bc66b"", ""path"": ""<Gamepad>/buttonSouth"", ""groups"": ""Gamepad"", ""action"": ""Confirm""},
                    {""name"": """", ""id"": ""f8a6f2d4-3d55-56c3-9724-e97b29746fad"", ""path"": ""<Keyboard>/enter"", ""groups"": ""Keyboard&Mouse"", ""action"": ""ConfirmPS4""},
                    {""name"": """", ""id"": ""05125243-10f0-513c-b5d5-73f9172ab4fd"", ""path"": ""<Gamepad>/buttonEast"", ""groups"": ""Gamepad"", ""action"": ""ConfirmPS4""},
                    {""name"": """", ""id"": ""fb45d4c4-6241-5ef5-bb98-bf16965a4bde"", ""path"": ""<Keyboard>/e"", ""groups"": ""Keyboard&Mouse"", ""action"": ""RotateClockwise""},
                    {""name"": """", ""id"": ""a1069c21-84aa-5598-af32-bb0c3ba64ba8"", ""path"": ""<Gamepad>/rightShoulder"", ""groups"": ""Gamepad"", ""action"": ""RotateClockwise""},
                    {""name"": """", ""id"": ""54937493-18de-5e9d-8976-a0d6165c35c6"", ""path"": ""<Keyboard>/q"", ""groups"": ""Keyboard&Mouse"", ""action"": ""RotateCounterClockwise""},
                    {""name"": """", ""id"": ""735e8c5b-14d0-515f-8743-9b42a1c3c683"", ""path"": ""<Gamepad>/leftShoulder"", ""groups"": ""Gamepad"", ""action"": ""RotateCounterClockwise""},
                    {""name"": ""WASD"", ""id"": ""df36803c-3f6d-575c-935c-6938c422671e"", ""path"": ""2DVector"", ""action"": ""Direction"", ""isComposite"": true},
                    {""name"": ""up"", ""id"": ""38839795-a5f6-5600-bc20-226e9720530f"", ""path"": ""<Keyboard>/w"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Direction"", ""isPartOfComposite"": true},
                    {""name"": ""down"", ""id"": ""7e0ed204-7597-5a9d-95c4-3951bfc748ba"", ""path"": ""<Keyboard>/s"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Direction"", ""isPartOfComposite"": true},
                    {""name"": ""left"", ""id"": ""1c754bb2-e86b-570b-9187-642398999002"", ""path"": ""<Keyboard>/a"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Direction"", ""isPartOfComposite"": true},
                    {""name"": ""right"", ""id"": ""b1def0ff-4501-5a22-8d79-fb1b6f34bb77"", ""path"": ""<Keyboard>/d"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Direction"", ""isPartOfComposite"": true},
                    {""name"": ""Arrows"", ""id"": ""493e2088-6c88-5229-ac63-3e6a3d04e785"", ""path"": ""2DVector"", ""action"": ""Direction"", ""isComposite"": true},
                    {""name"": ""up"", ""id"": ""ddc2b27b-026b-5922-8aad-adbe87a5ec53"", ""path"": ""<Keyboard>/upArrow"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Direction"", ""isPartOfComposite"": true},
                    {""name"": ""down"", ""id"": ""6f2baf56-60f5-5f74-9cda-c2f58bf163b5"", ""path"": ""<Keyboard>/downArrow"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Direction"", ""isPartOfComposite"": true},
                    {""name"": ""left"", ""id"": ""f2b3b2f6-4038-5aac-b419-07e746dc3633"", ""path"": ""<Keyboard>/leftArrow"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Direction"", ""isPartOfComposite"": true},
                    {""name"": ""right"", ""id"": ""cc0f7f30-033f-52b8-bbe7-1c711570fbe4"", ""path"": ""<Keyboard>/rightArrow"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Direction"", ""isPartOfComposite"": true},
                    {""name"": """", ""id"": ""aa30e036-209f-54e6-a3f1-6de91115e49a"", ""path"": ""<Gamepad>/leftStick"", ""groups"": ""Gamepad"", ""action"": ""Direction""}
                ]
            },
            {
                ""name"": ""UIExplainer"",
                ""id"": ""151f419d-099f-531b-bc0a-de3cec1cc641"",
                ""actions"": [
                    {""name"": ""Continue"", ""type"": ""Button"", ""id"": ""cdd44c29-d7f0-5a58-83c7-bcf24eb4f157"", ""expectedControlType"": ""Button""}
                ],
                ""bindings"": [
                    {""name"": """", ""id"": ""8cd08f11-6756-57ba-8e0b-90302ece0b66"", ""path"": ""<Keyboard>/space"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Continue""},
                    {""name"": """", ""id"": ""11a1d5a5-0dc0-5aee-bebc-446e3dce0d8b"", ""path"": ""<Keyboard>/enter"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Continue""},
                    {""name"": """", ""id"": ""0ddc8ddf-74a7-5305-9cbf-69237e6b805c"", ""path"": ""<Mouse>/leftButton"", ""groups"": ""Keyboard&Mouse"", ""action"": ""Continue""},
                    {""name"": """", ""id"": ""75a36387-63ae-551c-bd13-2ea79d7c572e"", ""path"": ""<Gamepad>/buttonSouth"", ""groups"": ""Gamepad"", ""action"": ""Continue""}
                ]
            },
            {
                ""name"": ""Camera"",
                ""id"": ""33b87413-c0c0-5e7b-9e72-96ee87f48cdc"",
                ""actions"": [
                    {""name"": ""FreeMove"", ""type"": ""Value"", ""id"": ""15210000-ec5a-53ca-b8c7-525ce8b19dda"", ""expectedControlType"": ""Vector2"", ""initialStateCheck"": true}
                ],
                ""bindings"": [
                    {""name"": ""WASD"", ""id"": ""21183e90-f8a0-50a6-add1-a55138204cf2"", ""path"": ""2DVector"", ""action"": ""FreeMove"", ""isComposite"": true},
                    {""name"": ""up"", ""id"": ""facb84de-4a3b-55ed-953d-2a3f1840f7cc"", ""path"": ""<Keyboard>/w"", ""groups"": ""Keyboard&Mouse"", ""action"": ""FreeMove"", ""isPartOfComposite"": true},
                    {""name"": ""down"", ""id"": ""73033059-43a6-520a-b764-9b9c07b7b488"", ""path"": ""<Keyboard>/s"", ""groups"": ""Keyboard&Mouse"", ""action"": ""FreeMove"", ""isPartOfComposite"": true},
                    {""name"": ""left"", ""id"": ""0d9ff9e1-125d-5ac4-97c8-4306aec9e1ca"", ""path"": ""<Keyboard>/a"", ""groups"": ""Keyboard&Mouse"", ""action"": ""FreeMove"", ""isPartOfComposite"": true},
                    {""name"": ""right"", ""id"": ""b9947891-d19c-5b20-ab2d-510bca7d3904"", ""path"": ""<Keyboard>/d"", ""groups"": ""Keyboard&Mouse"", ""action"": ""FreeMove"", ""isPartOfComposite"": true},
                    {""name"": ""Arrows"", ""id"": ""0dfb120b-10d8-56cf-b0ff-0e48c7fc9fd0"", ""path"": ""2DVector"", ""action"": ""FreeMove"", ""isComposite"": true},
                    {""name"": ""up"", ""id"": ""34904ec2-c2d4-52de-974a-823c21a74848"", ""path"": ""<Keyboard>/upArrow"", ""groups"": ""Keyboard&Mouse"", ""action"": ""FreeMove"", ""isPartOfComposite"": true},
                    {""name"": ""down"", ""id"": ""f53c2c1d-4c1c-5983-a0b8-45a7503d0b47"", ""path"": ""<Keyboard>/downArrow"", ""groups"": ""Keyboard&Mouse"", ""action"": ""FreeMove"", ""isPartOfComposite"": true},
                    {""name"": ""left"", ""id"": ""0291d485-7a72-58a0-a57c-e4b96d105917"", ""path"": ""<Keyboard>/leftArrow"", ""groups"": ""Keyboard&Mouse"", ""action"": ""FreeMove"", ""isPartOfComposite"": true},
                    {""name"": ""right"", ""id"": ""76c8aeb5-c50e-54c5-83ed-dff19c5af50e"", ""path"": ""<Keyboard>/rightArrow"", ""groups"": ""Keyboard&Mouse"", ""action"": ""FreeMove"", ""isPartOfComposite"": true},
                    {""name"": """", ""id"": ""22b24046-c145-55fa-8801-12532e24577e"", ""path"": ""<Gamepad>/leftStick"", ""groups"": ""Gamepad"", ""action"": ""FreeMove""}
                ]
            }
        ],
        ""controlSchemes"": [
            {""name"": ""Keyboard&Mouse"", ""bindingGroup"": ""Keyboard&Mouse"", ""devices"": [{""devicePath"": ""<Keyboard>"", ""isOptional"": false, ""isOR"": false}, {""devicePath"": ""<Mouse>"", ""isOptional"": false, ""isOR"": false}]},
            {""name"": ""Gamepad"", ""bindingGroup"": ""Gamepad"", ""devices"": [{""devicePath"": ""<Gamepad>"", ""isOptional"": false, ""isOR"": false}]}
        ]
    }");
        // Player
        m_Player = asset.FindActionMap("Player", throwIfNotFound: true);
        // Move has three sources: the WASD and Arrows 2DVector composites and the gamepad left
        // stick. In the composite's default normalized mode, W alone gives (0, 1), W plus D gives
        // about (0.71, 0.71), and W plus S cancels to (0, 0). As a Value action with several
        // bindings, Move follows whichever bound control is actuated most instead of summing them.
        // initialStateCheck makes a key or stick already held when the map is enabled report its
        // value at once, rather than waiting for its next change.
        m_Player_Move = m_Player.FindAction("Move", throwIfNotFound: true);
        m_Player_Face = m_Player.FindAction("Face", throwIfNotFound: true);
        // Sprint takes left shift or the left trigger. The trigger is analog, and a Button action
        // counts it as pressed only past the press point, 0.5 by default. The same trigger also
        // drives GamepadUI ScrollLeft.
        m_Player_Sprint = m_Player.FindAction("Sprint", throwIfNotFound: true);
        // F2 or pressing the right stick. That stick press is also UI HideMenuUI, so both actions
        // fire when Player and UI are enabled together.
        m_Player_DEBUGHideMainMenuUI = m_Player.FindAction("DEBUGHideMainMenuUI", throwIfNotFound: true);
        // F1 or pressing the left stick; neither control is bound in any other map.
        m_Player_DEBUGToggleCheats = m_Player.FindAction("DEBUGToggleCheats", throwIfNotFound: true);
        // Left Ctrl or the left shoulder. The left shoulder is shared with Inventory Left, UI
        // TabLeft, CashRegisterMinigame PageLeft and CashRegisterScan RotateCounterClockwise.
        m_Player_DEBUGCombo = m_Player.FindAction("DEBUGCombo", throwIfNotFound: true);
        // E, the left mouse button or the gamepad south button. Left mouse and south also confirm
        // in Dialogue, CashRegisterScan and UIExplainer, so a click meant for one of those also
        // triggers Interact whenever Player is enabled too.
        m_Player_Interact = m_Player.FindAction("Interact", throwIfNotFound: true);
        // Enter or the gamepad east button. East is also GamepadUI Back, CashRegisterMinigame
        // Exit, CashRegisterScan ConfirmPS4 and GamepadManager AnyGamepad.
        m_Player_InteractPS4 = m_Player.FindAction("InteractPS4", throwIfNotFound: true);
        // Q, the right mouse button or the gamepad west button. Q is also UI TabLeft,
        // CashRegisterMinigame PageLeft and CashRegisterScan RotateCounterClockwise.
        m_Player_InteractAlt = m_Player.FindAction("InteractAlt", throwIfNotFound: true);
        // Inventory
        m_Inventory = asset.FindActionMap("Inventory", throwIfNotFound: true);
        // Select1 to Select9 and Select0 each bind one top-row digit key and have no gamepad
        // binding. The same digit keys are the CashRegisterMinigame digit actions, so key 3
        // triggers Select3 and Three together when both maps are enabled.
        m_Inventory_Select1 = m_Inventory.FindAction("Select1", throwIfNotFound: true);
        m_Inventory_Select2 = m_Inventory.FindAction("Select2", throwIfNotFound: true);
        m_Inventory_Select3 = m_Inventory.FindAction("Select3", throwIfNotFound: true);
        m_Inventory_Select4 = m_Inventory.FindAction("Select4", throwIfNotFound: true);
        m_Inventory_Select5 = m_Inventory.FindAction("Select5", throwIfNotFound: true);
        m_Inventory_Select6 = m_Inventory.FindAction("Select6", throwIfNotFound: true);
        m_Inventory_Select7 = m_Inventory.FindAction("Select7", throwIfNotFound: true);
        m_Inventory_Select8 = m_Inventory.FindAction("Select8", throwIfNotFound: true);
        m_Inventory_Select9 = m_Inventory.FindAction("Select9", throwIfNotFound: true);
        // Select0 takes the 0 key. Like every Select action it is a plain Button, so holding the
        // key triggers performed once, not repeatedly.
        m_Inventory_Select0 = m_Inventory.FindAction("Select0", throwIfNotFound: true);
        // X or the right shoulder. Keyboard X is also CashRegisterMinigame Times, and the right
        // shoulder is also UI TabRight, CashRegisterMinigame PageRight and CashRegisterScan
        // RotateClockwise.
        m_Inventory_Right = m_Inventory.FindAction("Right", throwIfNotFound: true);
        // Z or the left shoulder. Z is bound nowhere else, while the left shoulder is shared with
        // four actions in other maps.
        m_Inventory_Left = m_Inventory.FindAction("Left", throwIfNotFound: true);
        // Scroll is an Axis Value bound only to the mouse wheel's vertical delta, with no gamepad
        // binding. Scrolling up reads positive and scrolling down reads negative. The delta falls
        // back to 0 in frames without wheel movement, so code polling every frame sees a value
        // only while the wheel turns.
        m_Inventory_Scroll = m_Inventory.FindAction("Scroll", throwIfNotFound: true);
        // Dialogue
        m_Dialogue = asset.FindActionMap("Dialogue", throwIfNotFound: true);
        // Dialogue Confirm takes space, the left mouse button or south. Skip takes Enter or north,
        // and north is otherwise bound only to CashRegisterMinigame ControllerZero and
        // GamepadManager AnyGamepad.
        m_Dialogue_Confirm = m_Dialogue.FindAction("Confirm", throwIfNotFound: true);
        m_Dialogue_Skip = m_Dialogue.FindAction("Skip", throwIfNotFound: true);
        // UI
        m_UI = asset.FindActionMap("UI", throwIfNotFound: true);
        // UI Confirm has a single binding, keyboard Enter, with no mouse or gamepad binding. Among
        // these maps, buttonSouth confirms through GamepadUI Select instead.
        m_UI_Confirm = m_UI.FindAction("Confirm", throwIfNotFound: true);
        // Exit has only Escape, which is also PDA Settings and CashRegisterMinigame Exit. One
        // Escape press reaches all three when their maps are enabled together.
        m_UI_Exit = m_UI.FindAction("Exit", throwIfNotFound: true);
        // Up takes the up arrow, W or the D-pad's up. W also feeds Player Move, CashRegisterScan
        // Direction and Camera FreeMove, so with Player enabled too, one W press both moves and
        // navigates.
        m_UI_Up = m_UI.FindAction("Up", throwIfNotFound: true);
        // Down mirrors Up with the down arrow, S and the D-pad's down; S is shared with the same
        // three vector actions as W.
        m_UI_Down = m_UI.FindAction("Down", throwIfNotFound: true);
        // F3 or pressing the right stick, the same stick press as Player DEBUGHideMainMenuUI.
        m_UI_HideMenuUI = m_UI.FindAction("HideMenuUI", throwIfNotFound: true);
        // TabLeft is Q or the left shoulder and TabRight is E or the right shoulder. These are the
        // exact pairs used by CashRegisterMinigame PageLeft and PageRight.
        m_UI_TabLeft = m_UI.FindAction("TabLeft", throwIfNotFound: true);
        m_UI_TabRight = m_UI.FindAction("TabRight", throwIfNotFound: true);
        // AnyButton fires on any keyboard key, the left mouse button, south or start. Right mouse,
        // the other face buttons, the sticks and the D-pad are not bound, so those never trigger
        // it.
        m_UI_AnyButton = m_UI.FindAction("AnyButton", throwIfNotFound: true);
        // PDA
        m_PDA = asset.FindActionMap("PDA", throwIfNotFound: true);
        // Settings is Escape or the gamepad start button. Start is also UI AnyButton,
        // CashRegisterMinigame ControllerConfirm and GamepadManager AnyGamepad.
        m_PDA_Settings = m_PDA.FindAction("Settings", throwIfNotFound: true);
        // Planner is Tab or select, the same pair as CashRegisterMinigame ToggleCatalogue.
        m_PDA_Planner = m_PDA.FindAction("Planner", throwIfNotFound: true);
        // Map and Inventory have only keyboard bindings, M and I, so with a gamepad alone these
        // two actions never trigger.
        m_PDA_Map = m_PDA.FindAction("Map", throwIfNotFound: true);
        m_PDA_Inventory = m_PDA.FindAction("Inventory", throwIfNotFound: true);
        // GamepadUI
        m_GamepadUI = asset.FindActionMap("GamepadUI", throwIfNotFound: true);
        // Every binding in GamepadUI is in the Gamepad group: Select is south and Back is east.
        // With bindingMask set to the Keyboard&Mouse group this whole map goes silent, and with
        // only a keyboard none of its actions ever trigger.
        m_GamepadUI_Select = m_GamepadUI.FindAction("Select", throwIfNotFound: true);
        m_GamepadUI_Back = m_GamepadUI.FindAction("Back", throwIfNotFound: true);
        // ScrollLeft and ScrollRight are the left and right triggers as Buttons, pressed past the
        // press point. The left trigger is also Player Sprint, and the right trigger is also
        // CashRegisterMinigame ControllerTimes.
        m_GamepadUI_ScrollLeft = m_GamepadUI.FindAction("ScrollLeft", throwIfNotFound: true);
        m_GamepadUI_ScrollRight = m_GamepadUI.FindAction("ScrollRight", throwIfNotFound: true);
        // Move reads the left stick and MoveAlt the D-pad as two separate Vector2 actions, so the
        // two can be read independently. CashRegisterMinigame ControllerMove puts the same two
        // controls on one action, where the more actuated one wins.
        m_GamepadUI_Move = m_GamepadUI.FindAction("Move", throwIfNotFound: true);
        // The D-pad as a whole is a Vector2 control, so MoveAlt reports all four directions in one
        // value.
        m_GamepadUI_MoveAlt = m_GamepadUI.FindAction("MoveAlt", throwIfNotFound: true);
        // GamepadManager
        m_GamepadManager = asset.FindActionMap("GamepadManager", throwIfNotFound: true);
        // AnyMouse and AnyGamepad are PassThrough actions, which skip the conflict resolution and
        // press tracking of Value and Button actions. Every change on any bound control, presses
        // and releases alike, triggers performed. AnyMouse is bound to keyboard anyKey and both
        // mouse buttons. Moving the mouse or turning the wheel is not bound, so neither reaches
        // it. initialStateCheck also reports a control already held when the map is enabled.
        m_GamepadManager_AnyMouse = m_GamepadManager.FindAction("AnyMouse", throwIfNotFound: true);
        // AnyGamepad covers the four face buttons, start, select, the left stick and the D-pad.
        // Each left-stick movement is a value change and triggers performed again. Shoulders,
        // triggers and the right stick are not bound, so a player using only those does not
        // trigger it.
        m_GamepadManager_AnyGamepad = m_GamepadManager.FindAction("AnyGamepad", throwIfNotFound: true);
        // CashRegisterMinigame
        m_CashRegisterMinigame = asset.FindActionMap("CashRegisterMinigame", throwIfNotFound: true);
        // Keyboard confirm is Enter or numpad Enter. The gamepad confirm is a separate action,
        // ControllerConfirm on start, so code reading only Confirm never sees a gamepad press.
        m_CashRegisterMinigame_Confirm = m_CashRegisterMinigame.FindAction("Confirm", throwIfNotFound: true);
        m_CashRegisterMinigame_ControllerConfirm = m_CashRegisterMinigame.FindAction("ControllerConfirm", throwIfNotFound: true);
        // ControllerMove binds the left stick and the D-pad to one Value action, so at any moment
        // it reports the more actuated of the two rather than their sum.
        m_CashRegisterMinigame_ControllerMove = m_CashRegisterMinigame.FindAction("ControllerMove", throwIfNotFound: true);
        // Gamepad north is ControllerZero; north is also Dialogue Skip and part of AnyGamepad.
        m_CashRegisterMinigame_ControllerZero = m_CashRegisterMinigame.FindAction("ControllerZero", throwIfNotFound: true);
        // Gamepad south is ControllerSelect. South is the most shared control in the asset: eight
        // actions across seven maps bind it.
        m_CashRegisterMinigame_ControllerSelect = m_CashRegisterMinigame.FindAction("ControllerSelect", throwIfNotFound: true);
        // Gamepad west is ControllerClear; west is also Player InteractAlt and part of AnyGamepad.
        m_CashRegisterMinigame_ControllerClear = m_CashRegisterMinigame.FindAction("ControllerClear", throwIfNotFound: true);
        // The right trigger is ControllerTimes, also GamepadUI ScrollRight. As a Button, it counts
        // only past the press point.
        m_CashRegisterMinigame_ControllerTimes = m_CashRegisterMinigame.FindAction("ControllerTimes", throwIfNotFound: true);
        // Clear takes Backspace or Delete; neither key is bound in any other map.
        m_CashRegisterMinigame_Clear = m_CashRegisterMinigame.FindAction("Clear", throwIfNotFound: true);
        // Each digit action from Zero to Nine binds both the top-row key and the numpad key, so
        // Seven fires for 7 or numpad 7. None of the ten has a gamepad binding; ControllerZero is
        // the only gamepad number action. The top-row keys are the same ones the Inventory Select
        // actions use.
        m_CashRegisterMinigame_Zero = m_CashRegisterMinigame.FindAction("Zero", throwIfNotFound: true);
        m_CashRegisterMinigame_One = m_CashRegisterMinigame.FindAction("One", throwIfNotFound: true);
        m_CashRegisterMinigame_Two = m_CashRegisterMinigame.FindAction("Two", throwIfNotFound: true);
        m_CashRegisterMinigame_Three = m_CashRegisterMinigame.FindAction("Three", throwIfNotFound: true);
        m_CashRegisterMinigame_Four = m_CashRegisterMinigame.FindAction("Four", throwIfNotFound: true);
        m_CashRegisterMinigame_Five = m_CashRegisterMinigame.FindAction("Five", throwIfNotFound: true);
        m_CashRegisterMinigame_Six = m_CashRegisterMinigame.FindAction("Six", throwIfNotFound: true);
        m_CashRegisterMinigame_Seven = m_CashRegisterMinigame.FindAction("Seven", throwIfNotFound: true);
        m_CashRegisterMinigame_Eight = m_CashRegisterMinigame.FindAction("Eight", throwIfNotFound: true);
        m_CashRegisterMinigame_Nine = m_CashRegisterMinigame.FindAction("Nine", throwIfNotFound: true);
        // Plus takes numpad plus or the equals key; neither is bound elsewhere.
        m_CashRegisterMinigame_Plus = m_CashRegisterMinigame.FindAction("Plus", throwIfNotFound: true);
        // Times takes numpad multiply or X, and X is also Inventory Right.
        m_CashRegisterMinigame_Times = m_CashRegisterMinigame.FindAction("Times", throwIfNotFound: true);
        // PageLeft is Q or the left shoulder and PageRight is E or the right shoulder. These are
        // the same pairs as UI TabLeft and TabRight.
        m_CashRegisterMinigame_PageLeft = m_CashRegisterMinigame.FindAction("PageLeft", throwIfNotFound: true);
        m_CashRegisterMinigame_PageRight = m_CashRegisterMinigame.FindAction("PageRight", throwIfNotFound: true);
        // Exit is Escape or east. Escape also reaches UI Exit and PDA Settings when those maps are
        // enabled.
        m_CashRegisterMinigame_Exit = m_CashRegisterMinigame.FindAction("Exit", throwIfNotFound: true);
        // ToggleCatalogue is Tab or select, the same pair as PDA Planner.
        m_CashRegisterMinigame_ToggleCatalogue = m_CashRegisterMinigame.FindAction("ToggleCatalogue", throwIfNotFound: true);
        // CashRegisterScan
        m_CashRegisterScan = asset.FindActionMap("CashRegisterScan", throwIfNotFound: true);
        // Confirm takes space, the left mouse button or south, the same controls as Dialogue
        // Confirm.
        m_CashRegisterScan_Confirm = m_CashRegisterScan.FindAction("Confirm", throwIfNotFound: true);
        // ConfirmPS4 takes Enter or east, the same pair as Player InteractPS4.
        m_CashRegisterScan_ConfirmPS4 = m_CashRegisterScan.FindAction("ConfirmPS4", throwIfNotFound: true);
        // Clockwise is E or the right shoulder, and counter-clockwise below is Q or the left
        // shoulder. Both pairs are also UI tab and CashRegisterMinigame page controls.
        m_CashRegisterScan_RotateClockwise = m_CashRegisterScan.FindAction("RotateClockwise", throwIfNotFound: true);
        m_CashRegisterScan_RotateCounterClockwise = m_CashRegisterScan.FindAction("RotateCounterClockwise", throwIfNotFound: true);
        // Direction uses the same WASD, Arrows and left-stick sources as Player Move, but it is a
        // separate action with its own value. D alone gives (1, 0) here and in Move at the same
        // time when both maps are enabled.
        m_CashRegisterScan_Direction = m_CashRegisterScan.FindAction("Direction", throwIfNotFound: true);
        // UIExplainer
        m_UIExplainer = asset.FindActionMap("UIExplainer", throwIfNotFound: true);
        // Continue takes space, Enter, the left mouse button or south, so any of the four advances
        // it.
        m_UIExplainer_Continue = m_UIExplainer.FindAction("Continue", throwIfNotFound: true);
        // Camera
        m_Camera = asset.FindActionMap("Camera", throwIfNotFound: true);
        // FreeMove repeats Player Move's three sources. With Player and Camera both enabled, one
        // press of W changes both vectors.
        m_Camera_FreeMove = m_Camera.FindAction("FreeMove", throwIfNotFound: true);
    }

    /// <summary>
    /// Destroys the asset through UnityEngine.Object.Destroy, which takes effect at the end of the
    /// frame. The map and action fields still point into that asset afterwards, so the wrappers
    /// must not be used after Dispose.
    /// </summary>
    public void Dispose()
    {
        UnityEngine.Object.Destroy(asset);
    }

    /// <summary>
    /// Applies to every action in every map. A mask of new InputBinding { groups = "Gamepad" }
    /// leaves only Gamepad-group bindings active, so keyboard and mouse stop driving all actions.
    /// Setting null removes the mask.
    /// </summary>
    public InputBinding? bindingMask
    {
        get => asset.bindingMask;
        set => asset.bindingMask = value;
    }

    /// <summary>
    /// Limits the whole asset to the given devices, such as one gamepad for one player. Null lets
    /// actions bind to every matching device.
    /// </summary>
    public ReadOnlyArray<InputDevice>? devices
    {
        get => asset.devices;
        set => asset.devices = value;
    }

    /// <summary>
    /// Returns the two schemes from the JSON. Keyboard&amp;Mouse lists both keyboard and mouse as
    /// required devices, so a device set with a keyboard but no mouse does not satisfy it. Gamepad
    /// requires one gamepad.
    /// </summary>
    public ReadOnlyArray<InputControlScheme> controlSchemes => asset.controlSchemes;

    /// <summary>
    /// True only for actions of this instance's asset. The same-named action from another
    /// PlayerInputActions instance gives false, because each constructor builds its own asset.
    /// </summary>
    public bool Contains(InputAction action)
    {
        return asset.Contains(action);
    }

    /// <summary>
    /// Walks every action of every map in asset order, from Player's Move first to Camera's
    /// FreeMove last.
    /// </summary>
    public IEnumerator<InputAction> GetEnumerator()
    {
        return asset.GetEnumerator();
    }

    /// <summary>
    /// The non-generic form forwards to the generic enumerator above.
    /// </summary>
    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }

    /// <summary>
    /// Enables all eleven maps at once, and overlapping bindings then fire together: one E press
    /// triggers Interact, TabRight, PageRight and RotateClockwise. The wrapper structs below enable
    /// or disable one map at a time instead.
    /// </summary>
    public void Enable()
    {
        asset.Enable();
    }

    /// <summary>
    /// Disables all maps. Actions that were started or performed are cancelled, so their canceled
    /// callbacks run.
    /// </summary>
    public void Disable()
    {
        asset.Disable();
    }

    /// <summary>
    /// Lists every binding of every map. Each composite's parent entry and its part entries are
    /// separate items, so WASD appears together with its up, down, left and right parts.
    /// </summary>
    public IEnumerable<InputBinding> bindings => asset.bindings;

    /// <summary>
    /// Takes "Map/Action", a plain action name or an id. A plain name found in several maps
    /// resolves to the first map in asset order. "Confirm" gives Dialogue's rather than UI's or a
    /// cash-register map's, and "Move" gives Player's rather than GamepadUI's. With throwIfNotFound
    /// left false, a missing name returns null.
    /// </summary>
    public InputAction FindAction(string actionNameOrId, bool throwIfNotFound = false)
    {
        return asset.FindAction(actionNameOrId, throwIfNotFound);
    }

    /// <summary>
    /// Searches all maps for the first binding that matches the mask. It returns that binding's
    /// index within the found action's bindings, or -1 when nothing matches.
    /// </summary>
    public int FindBinding(InputBinding bindingMask, out InputAction action)
    {
        return asset.FindBinding(bindingMask, out action);
    }

    // Player
    public struct PlayerActions
    {
        /// <summary>
        /// Each map wrapper is a value type holding only this reference. Its action properties read
        /// fields set in the constructor, so they do no lookups and stay usable while the owning
        /// instance is not disposed.
        /// </summary>
        private @PlayerInputActions m_Wrapper;
        public PlayerActions(@PlayerInputActions wrapper) { m_Wrapper = wrapper; }
        public InputAction @Move => m_Wrapper.m_Player_Move;
        public InputAction @Face => m_Wrapper.m_Player_Face;
        public InputAction @Sprint => m_Wrapper.m_Player_Sprint;
        public InputAction @DEBUGHideMainMenuUI => m_Wrapper.m_Player_DEBUGHideMainMenuUI;
        public InputAction @DEBUGToggleCheats => m_Wrapper.m_Player_DEBUGToggleCheats;
        public InputAction @DEBUGCombo => m_Wrapper.m_Player_DEBUGCombo;
        public InputAction @Interact => m_Wrapper.m_Player_Interact;
        public InputAction @InteractPS4 => m_Wrapper.m_Player_InteractPS4;
        public InputAction @InteractAlt => m_Wrapper.m_Player_InteractAlt;
        /// <summary>
        /// Get returns the Player map itself. Enable and Disable below affect only this map and
        /// leave the other ten as they are.
        /// </summary>
        public InputActionMap Get() { return m_Wrapper.m_Player; }
        public void Enable() { Get().Enable(); }
        public void Disable() { Get().Disable(); }
        /// <summary>
        /// Reflects the map's own state, so it is true after either this Enable or the
        /// instance-wide Enable.
        /// </summary>
        public bool enabled => Get().enabled;
        /// <summary>
        /// Lets a PlayerActions value be passed wherever an InputActionMap is expected, giving the
        /// same map as Get.
        /// </summary>
        public static implicit operator InputActionMap(PlayerActions set) { return set.Get(); }
    }
    /// <summary>
    /// Builds a new wrapper on each read. That costs one small struct, and every copy refers to the
    /// same map and actions, so keeping one or reading the property again behaves the same.
    /// </summary>
    public PlayerActions @Player => new PlayerActions(this);

    // Inventory
    public struct InventoryActions
    {
        private @PlayerInputActions m_Wrapper;
        public InventoryActions(@PlayerInputActions wrapper) { m_Wrapper = wrapper; }
        public InputAction @Select1 => m_Wrapper.m_Inventory_Select1;
        public InputAction @Select2 => m_Wrapper.m_Inventory_Select2;
        public InputAction @Select3 => m_Wrapper.m_Inventory_Select3;
        public InputAction @Select4 => m_Wrapper.m_Inventory_Select4;
        public InputAction @Select5 => m_Wrapper.m_Inventory_Select5;
        public InputAction @Select6 => m_Wrapper.m_Inventory_Select6;
        public InputAction @Select7 => m_Wrapper.m_Inventory_Select7;
        public InputAction @Select8 => m_Wrapper.m_Inventory_Select8;
        public InputAction @Select9 => m_Wrapper.m_Inventory_Select9;
        public InputAction @Select0 => m_Wrapper.m_Inventory_Select0;
        public InputAction @Right => m_Wrapper.m_Inventory_Right;
        public InputAction @Left => m_Wrapper.m_Inventory_Left;
        /// <summary>
        /// Scroll carries a float, since the action expects an Axis control.
        /// </summary>
        public InputAction @Scroll => m_Wrapper.m_Inventory_Scroll;
        public InputActionMap Get() { return m_Wrapper.m_Inventory; }
        public void Enable() { Get().Enable(); }
        public void Disable() { Get().Disable(); }
        public bool enabled => Get().enabled;
        public static implicit operator InputActionMap(InventoryActions set) { return set.Get(); }
    }
    /// <summary>
    /// Wraps the whole Inventory map, unlike the PDA map's action also named Inventory.
    /// </summary>
    public InventoryActions @Inventory => new InventoryActions(this);

    // Dialogue
    public struct DialogueActions
    {
        private @PlayerInputActions m_Wrapper;
        public DialogueActions(@PlayerInputActions wrapper) { m_Wrapper = wrapper; }
        /// <summary>
        /// Separate action from the Confirm actions of UI, CashRegisterMinigame and
        /// CashRegisterScan, even though FindAction("Confirm") resolves to this one.
        /// </summary>
        public InputAction @Confirm => m_Wrapper.m_Dialogue_Confirm;
        public InputAction @Skip => m_Wrapper.m_Dialogue_Skip;
        public InputActionMap Get() { return m_Wrapper.m_Dialogue; }
        public void Enable() { Get().Enable(); }
        public void Disable() { Get().Disable(); }
        public bool enabled => Get().enabled;
        public static implicit operator InputActionMap(DialogueActions set) { return set.Get(); }
    }
    public DialogueActions @Dialogue => new DialogueActions(this);

    // UI
    public struct UIActions
    {
        private @PlayerInputActions m_Wrapper;
        public UIActions(@PlayerInputActions wrapper) { m_Wrapper = wrapper; }
        public InputAction @Confirm => m_Wrapper.m_UI_Confirm;
        public InputAction @Exit => m_Wrapper.m_UI_Exit;
        public InputAction @Up => m_Wrapper.m_UI_Up;
        public InputAction @Down => m_Wrapper.m_UI_Down;
        public InputAction @HideMenuUI => m_Wrapper.m_UI_HideMenuUI;
        public InputAction @TabLeft => m_Wrapper.m_UI_TabLeft;
        public InputAction @TabRight => m_Wrapper.m_UI_TabRight;
        /// <summary>
        /// AnyButton covers only its four bound controls, not every gamepad button.
        /// </summary>
        public InputAction @AnyButton => m_Wrapper.m_UI_AnyButton;
        public InputActionMap Get() { return m_Wrapper.m_UI; }
        public void Enable() { Get().Enable(); }
        public void Disable() { Get().Disable(); }
        public bool enabled => Get().enabled;
        public static implicit operator InputActionMap(UIActions set) { return set.Get(); }
    }
    public UIActions @UI => new UIActions(this);

    // PDA
    public struct PDAActions
    {
        private @PlayerInputActions m_Wrapper;
        public PDAActions(@PlayerInputActions wrapper) { m_Wrapper = wrapper; }
        public InputAction @Settings => m_Wrapper.m_PDA_Settings;
        public InputAction @Planner => m_Wrapper.m_PDA_Planner;
        public InputAction @Map => m_Wrapper.m_PDA_Map;
        /// <summary>
        /// An action inside the PDA map, distinct from this class's Inventory property, which wraps
        /// the whole Inventory map.
        /// </summary>
        public InputAction @Inventory => m_Wrapper.m_PDA_Inventory;
        public InputActionMap Get() { return m_Wrapper.m_PDA; }
        public void Enable() { Get().Enable(); }
        public void Disable() { Get().Disable(); }
        public bool enabled => Get().enabled;
        public static implicit operator InputActionMap(PDAActions set) { return set.Get(); }
    }
    public PDAActions @PDA => new PDAActions(this);

    // GamepadUI
    public struct GamepadUIActions
    {
        private @PlayerInputActions m_Wrapper;
        public GamepadUIActions(@PlayerInputActions wrapper) { m_Wrapper = wrapper; }
        public InputAction @Select => m_Wrapper.m_GamepadUI_Select;
        public InputAction @Back => m_Wrapper.m_GamepadUI_Back;
        public InputAction @ScrollLeft => m_Wrapper.m_GamepadUI_ScrollLeft;
        public InputAction @ScrollRight => m_Wrapper.m_GamepadUI_ScrollRight;
        /// <summary>
        /// A different action from Player Move: it has only the left stick and no keyboard binding.
        /// </summary>
        public InputAction @Move => m_Wrapper.m_GamepadUI_Move;
        public InputAction @MoveAlt => m_Wrapper.m_GamepadUI_MoveAlt;
        public InputActionMap Get() { return m_Wrapper.m_GamepadUI; }
        public void Enable() { Get().Enable(); }
        public void Disable() { Get().Disable(); }
        public bool enabled => Get().enabled;
        public static implicit operator InputActionMap(GamepadUIActions set) { return set.Get(); }
    }
    public GamepadUIActions @GamepadUI => new GamepadUIActions(this);

    // GamepadManager
    public struct GamepadManagerActions
    {
        private @PlayerInputActions m_Wrapper;
        public GamepadManagerActions(@PlayerInputActions wrapper) { m_Wrapper = wrapper; }
        /// <summary>
        /// Despite its name, it also triggers on keyboard keys, since anyKey is among its bindings.
        /// </summary>
        public InputAction @AnyMouse => m_Wrapper.m_GamepadManager_AnyMouse;
        public InputAction @AnyGamepad => m_Wrapper.m_GamepadManager_AnyGamepad;
        public InputActionMap Get() { return m_Wrapper.m_GamepadManager; }
        public void Enable() { Get().Enable(); }
        public void Disable() { Get().Disable(); }
        public bool enabled => Get().enabled;
        public static implicit operator InputActionMap(GamepadManagerActions set) { return set.Get(); }
    }
    public GamepadManagerActions @GamepadManager => new GamepadManagerActions(this);

    // CashRegisterMinigame
    public struct CashRegisterMinigameActions
    {
        private @PlayerInputActions m_Wrapper;
        public CashRegisterMinigameActions(@PlayerInputActions wrapper) { m_Wrapper = wrapper; }
        public InputAction @Confirm => m_Wrapper.m_CashRegisterMinigame_Confirm;
        public InputAction @ControllerConfirm => m_Wrapper.m_CashRegisterMinigame_ControllerConfirm;
        /// <summary>
        /// Yields a Vector2 from the left stick or the D-pad, whichever is more actuated.
        /// </summary>
        public InputAction @ControllerMove => m_Wrapper.m_CashRegisterMinigame_ControllerMove;
        public InputAction @ControllerZero => m_Wrapper.m_CashRegisterMinigame_ControllerZero;
        public InputAction @ControllerSelect => m_Wrapper.m_CashRegisterMinigame_ControllerSelect;
        public InputAction @ControllerClear => m_Wrapper.m_CashRegisterMinigame_ControllerClear;
        public InputAction @ControllerTimes => m_Wrapper.m_CashRegisterMinigame_ControllerTimes;
        public InputAction @Clear => m_Wrapper.m_CashRegisterMinigame_Clear;
        public InputAction @Zero => m_Wrapper.m_CashRegisterMinigame_Zero;
        public InputAction @One => m_Wrapper.m_CashRegisterMinigame_One;
        public InputAction @Two => m_Wrapper.m_CashRegisterMinigame_Two;
        public InputAction @Three => m_Wrapper.m_CashRegisterMinigame_Three;
        public InputAction @Four => m_Wrapper.m_CashRegisterMinigame_Four;
        public InputAction @Five => m_Wrapper.m_CashRegisterMinigame_Five;
        public InputAction @Six => m_Wrapper.m_CashRegisterMinigame_Six;
        public InputAction @Seven => m_Wrapper.m_CashRegisterMinigame_Seven;
        public InputAction @Eight => m_Wrapper.m_CashRegisterMinigame_Eight;
        public InputAction @Nine => m_Wrapper.m_CashRegisterMinigame_Nine;
        public InputAction @Plus => m_Wrapper.m_CashRegisterMinigame_Plus;
        public InputAction @Times => m_Wrapper.m_CashRegisterMinigame_Times;
        public InputAction @PageLeft => m_Wrapper.m_CashRegisterMinigame_PageLeft;
        public InputAction @PageRight => m_Wrapper.m_CashRegisterMinigame_PageRight;
        public InputAction @Exit => m_Wrapper.m_CashRegisterMinigame_Exit;
        /// <summary>
        /// Toggled by Tab or the gamepad select button.
        /// </summary>
        public InputAction @ToggleCatalogue => m_Wrapper.m_CashRegisterMinigame_ToggleCatalogue;
        public InputActionMap Get() { return m_Wrapper.m_CashRegisterMinigame; }
        public void Enable() { Get().Enable(); }
        public void Disable() { Get().Disable(); }
        /// <summary>
        /// True once this map is enabled here or through the instance-wide Enable; disabling other
        /// maps does not change it.
        /// </summary>
        public bool enabled => Get().enabled;
        public static implicit operator InputActionMap(CashRegisterMinigameActions set) { return set.Get(); }
    }
    public CashRegisterMinigameActions @CashRegisterMinigame => new CashRegisterMinigameActions(this);

    // CashRegisterScan
    public struct CashRegisterScanActions
    {
        private @PlayerInputActions m_Wrapper;
        public CashRegisterScanActions(@PlayerInputActions wrapper) { m_Wrapper = wrapper; }
        public InputAction @Confirm => m_Wrapper.m_CashRegisterScan_Confirm;
        public InputAction @ConfirmPS4 => m_Wrapper.m_CashRegisterScan_ConfirmPS4;
        public InputAction @RotateClockwise => m_Wrapper.m_CashRegisterScan_RotateClockwise;
        public InputAction @RotateCounterClockwise => m_Wrapper.m_CashRegisterScan_RotateCounterClockwise;
        /// <summary>
        /// A Vector2 with the same sources as Player Move, read independently of it.
        /// </summary>
        public InputAction @Direction => m_Wrapper.m_CashRegisterScan_Direction;
        public InputActionMap Get() { return m_Wrapper.m_CashRegisterScan; }
        public void Enable() { Get().Enable(); }
        public void Disable() { Get().Disable(); }
        public bool enabled => Get().enabled;
        public static implicit operator InputActionMap(CashRegisterScanActions set) { return set.Get(); }
    }
    public CashRegisterScanActions @CashRegisterScan => new CashRegisterScanActions(this);

    // UIExplainer
    public struct UIExplainerActions
    {
        private @PlayerInputActions m_Wrapper;
        public UIExplainerActions(@PlayerInputActions wrapper) { m_Wrapper = wrapper; }
        /// <summary>
        /// The only action of the UIExplainer map.
        /// </summary>
        public InputAction @Continue => m_Wrapper.m_UIExplainer_Continue;
        public InputActionMap Get() { return m_Wrapper.m_UIExplainer; }
        public void Enable() { Get().Enable(); }
        public void Disable() { Get().Disable(); }
        public bool enabled => Get().enabled;
        public static implicit operator InputActionMap(UIExplainerActions set) { return set.Get(); }
    }
    public UIExplainerActions @UIExplainer => new UIExplainerActions(this);

    // Camera
    public struct CameraActions
    {
        private @PlayerInputActions m_Wrapper;
        public CameraActions(@PlayerInputActions wrapper) { m_Wrapper = wrapper; }
        /// <summary>
        /// FreeMove is Camera's own action over the Move sources, with its own value.
        /// </summary>
        public InputAction @FreeMove => m_Wrapper.m_Camera_FreeMove;
        public InputActionMap Get() { return m_Wrapper.m_Camera; }
        public void Enable() { Get().Enable(); }
        public void Disable() { Get().Disable(); }
        public bool enabled => Get().enabled;
        public static implicit operator InputActionMap(CameraActions set) { return set.Get(); }
    }
    /// <summary>
    /// Every map in the JSON has one such wrapper property, and this is the last of the eleven.
    /// </summary>
    public CameraActions @Camera => new CameraActions(this);
}
