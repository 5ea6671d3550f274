/*
 * Handles debug key combos while the global cheats flag is on. Each action needs its key pressed
 * this frame while the combo key is held. One combo flips record mode. The other toggles hidden UI
 * and pushes that state to a shared bool variable, the UI hider, the cutscene UI and the inventory
 * canvas.
 */
using Quatabex.Utility;
using ScriptableObjectArchitecture;
using UnityEngine;

namespace Quatabex.Core
{
	public class Cheats : MonoBehaviour
	{
		PlayerInputActions _inputActions;
		[SerializeField] BoolVariable hideUI;
		
		void Awake()
		{
			_inputActions = new PlayerInputActions();
			_inputActions.Enable();
		}

		void OnEnable()
		{
			_inputActions.Enable();
		}

		void OnDisable()
		{
			_inputActions.Disable();
		}

		void Update()
		{
			if (SingletonFindableMonobehavior<GlobalDataManager>.Instance.cheatsEnabled)
			{
				if (_inputActions.Player.DEBUGToggleCheats.WasPressedThisFrame())
				{
					if (_inputActions.Player.DEBUGCombo.IsPressed())
					{
						GlobalDataManager.inRecordMode = !GlobalDataManager.inRecordMode;
					}
				}
			}
			
			if (SingletonFindableMonobehavior<GlobalDataManager>.Instance.cheatsEnabled)
			{
				if (_inputActions.Player.DEBUGHideMainMenuUI.WasPressedThisFrame())
				{
					if (_inputActions.Player.DEBUGCombo.IsPressed())
					{
						// hideUI stores the hidden state, and UisAreVisible stores its inverse.
						bool isHiding = !hideUI.Value;
						hideUI.Value = isHiding;
						UI.UIHider.UisAreVisible = !isHiding;

						if (isHiding)
						{
							SingletonFindableMonobehavior<UI.CutsceneUI>.Instance.CheatHideUI();
						}
						
						// The inventory is switched on in both directions, so only the canvas
						// alpha shows or hides it. The coroutine switches it on again one frame
						// later.
						UI.InventoryManagerUI.Instance.transform.parent.gameObject.SetActive(true);
						UI.InventoryManagerUI.Instance.gameObject.SetActive(true);
						StartCoroutine(WaitFrameThenSetInvActive());
						UI.InventoryManagerUI.Instance.canvasGroup.alpha = isHiding ? 0 : 1;
					}
				}
			}
		}

		System.Collections.IEnumerator WaitFrameThenSetInvActive()
		{
			// Waits one frame before reactivating.
			yield return null;
			UI.InventoryManagerUI.Instance.transform.parent.gameObject.SetActive(true);
			UI.InventoryManagerUI.Instance.gameObject.SetActive(true);
		}
	}
}
