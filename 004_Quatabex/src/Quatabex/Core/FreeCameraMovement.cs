/*
 * Runs a debug free camera controlled by a shared bool variable. Update first finds the player
 * virtual camera by tag. When the flag turns on, it turns off the player and cutscene cameras,
 * moves this transform to the player camera and enables freeCamera. When the flag turns off, it
 * restores the player camera. While active, the transform moves with FreeMove input scaled by the
 * player's speed and a speed factor. Public methods copy or set the position, set speed and
 * damping, and zoom instantly or by blending to a second virtual camera.
 */
using Cinemachine;
using ScriptableObjectArchitecture;
using UnityEngine;
using UnityEngine.InputSystem;
using Quatabex.Utility;

namespace Quatabex.Core
{
	public class FreeCameraMovement : MonoBehaviour
	{
		[SerializeField] private BoolVariable isFreeCamera;
		[SerializeField] private CinemachineVirtualCamera freeCamera;
		[SerializeField] private CinemachineVirtualCamera freeCameraZoomOverTime;
		[SerializeField] private CinemachineBlenderSettings blendSettings;
		private CinemachineVirtualCamera _playerCamera;
		
		private PlayerInputActions _inputActions;
		/// <summary>
		/// Tracks whether EnableFreeCamera has run, so enable and disable each run once per change
		/// of the flag.
		/// </summary>
		private bool isActive;
		private Vector3 _move = Vector3.zero;
		private float _playerSpeed;
		private float _cameraSpeed = 1;
		private float _defaultDampen;

		private void Awake()
		{
			_inputActions = new PlayerInputActions();
			// Resets the shared flag so the free camera always starts off.
			isFreeCamera.Value = false;
		}

		private void OnDestroy()
		{
			_inputActions?.Dispose();
		}

		/// <summary>
		/// Caches the tagged camera. It returns false while no such object exists, so Update and
		/// SetDampening do nothing until then.
		/// </summary>
		bool FetchPlayerCamera()
		{
			if (_playerCamera == null)
			{
				var g = GameObject.FindGameObjectWithTag("PlayerVirtualCamera");
				if (g != null)
				{
					_playerCamera = g.GetComponent<CinemachineVirtualCamera>();
					return true;
				}

				return false;
			}

			return true;
		}

		private void Update()
		{
			if (!FetchPlayerCamera() )
			{
				return;
			}
			if(isFreeCamera.Value)
			{
				if (!isActive)
				{
					EnableFreeCamera();
				}
				
				_move = _inputActions.Camera.FreeMove.ReadValue<Vector2>();
				transform.position += _move * _playerSpeed * _cameraSpeed * Time.deltaTime;
			}
			else
			{
				if (isActive)
				{
					DisableFreeCamera();
				}
			}
		}

		private void EnableFreeCamera()
		{
			isActive = true;
			_inputActions.Enable();
			_playerCamera.enabled = false;
			SingletonFindableMonobehavior<CutsceneManager>.Instance.closeCam.enabled = false;
			SingletonFindableMonobehavior<CutsceneManager>.Instance.normalCam.enabled = false;
			SingletonFindableMonobehavior<CutsceneManager>.Instance.wideCam.enabled = false;
			transform.position = _playerCamera.transform.position;
			// Player speed is read once here, so a later change applies only after the next
			// enable.
			_playerSpeed = PlayerController.Instance.GetPlayerSpeed();
			freeCamera.enabled = true;
			freeCameraZoomOverTime.enabled = false;
		}

		private void DisableFreeCamera()
		{
			isActive = false;
			_inputActions.Disable();
			freeCamera.enabled = false;
			freeCameraZoomOverTime.enabled = false;
			_playerCamera.enabled = true;
		}

		public void CopyPosition()
		{
			Transform cam = isActive ? transform : _playerCamera.transform;
			// Written as "x;y"; float ToString uses the current culture's decimal separator.
			string pos = cam.position.x.ToString() + ";" + cam.position.y.ToString();
			GUIUtility.systemCopyBuffer = pos;
			Debug.Log("Free camera position copied to clipboard: " + pos);
		}
		
		public void SetPosition(Vector2 pos)
		{
			this.transform.position = pos;
		}

		public void SetSpeed(float value)
		{
			_cameraSpeed = value;
		}

		public void SetDampening(float value)
		{
			if (!FetchPlayerCamera() )
			{
				return;
			}
            
			// The factor scales the player camera's X damping. Example: damping 2 and value 3 give
			// 6, clamped to [0, 20].
			_defaultDampen = _playerCamera.GetCinemachineComponent<CinemachineFramingTransposer>().m_XDamping;
			value = Mathf.Clamp(value * _defaultDampen, 0.0f, 20.0f);
			
			CinemachineTransposer transposer = freeCamera.GetCinemachineComponent<CinemachineTransposer>();
			if (transposer != null)
			{
				transposer.m_XDamping = value;
				transposer.m_YDamping = value;
			}
		}
        
		public void SetZoom(float value)
		{
			freeCameraZoomOverTime.enabled = false;
			freeCamera.enabled = true;
			freeCamera.m_Lens.OrthographicSize = value;
		}

		public void ZoomOverTime(float zoomEnd, float duration)
		{
			// The duration is written into the custom blend at index 1 of the shared blender
			// settings.
			blendSettings.m_CustomBlends[1].m_Blend.m_Time = duration;
				
			if (freeCameraZoomOverTime.enabled)
			{
				// If a zoom blend is already active, freeCamera first takes its size so the new
				// blend starts from the current zoom.
				freeCamera.m_Lens.OrthographicSize = freeCameraZoomOverTime.m_Lens.OrthographicSize;
			}
			
			freeCameraZoomOverTime.m_Lens.OrthographicSize = zoomEnd;
				
			freeCameraZoomOverTime.enabled = true;
			freeCamera.enabled = false;
		}
	}
}
