/*
 * Drives gamepad rumble from one persistent component. VibratePad picks one of four configured
 * strengths, sets both motors on the current gamepad, and starts a coroutine that later turns them
 * off. Any pending stop routine from an earlier call is cancelled first, so a new request replaces
 * the old one. For a double pulse, the coroutine stops the motors, waits, replays the same
 * strength from lastIntensity, and waits again before the final stop. All waits use real time, so
 * rumble timing ignores Time.timeScale.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.InputSystem;

namespace SeldeZa.Vibration
{
    public class ControllerVibration : MonoBehaviour
    {
        Gamepad pad;
        bool isVibrating;
        int VibrationMode = 0;

        /// <summary>
        /// VibratePad stores this as a float so the double-pulse replay in StopVibrate picks the
        /// same strength band.
        /// </summary>
        float lastIntensity;
        /// <summary>
        /// Handle of the running stop coroutine, which VibratePad stops before starting a new one.
        /// </summary>
        Coroutine stopVibrateRoutine;

        [Space]
        [SerializeField][Range(0, 1)] float _lowFrequency;
        [SerializeField][Range(0, 1)] float _medFrequency;
        [SerializeField][Range(0, 1)] float _highFrequency;
        [SerializeField][Range(0, 1)] float _veryHighFrequency;
        [SerializeField] float _vibrateDuration = 0.5f;
        public static ControllerVibration instance; //singleton instance to be used with global methods

        void Awake()
        {
            // Only the first instance registers as the global instance, and later ones remove this
            // component.
            if (instance != null)
            {
                Destroy(this);
            }
            else
            {
                instance = this;
            }
            DontDestroyOnLoad(this);
        }

        void Start()
        {
            SetupControllers();
        }

        void SetupControllers()
        {
        }

        /// <summary>
        /// intensity chooses the band: below 1 is low, 1 is medium, 2 is high, and anything above 2
        /// is very high. settingModifier scales both the motor speed and the duration. For example,
        /// intensity 2 with _highFrequency 0.8, settingModifier 0.5 and dur 1 runs both motors at
        /// 0.4 for 0.5 seconds, or on, off, on for 0.5 seconds each when isDouble is true. Nothing
        /// happens without a connected gamepad.
        /// </summary>
        public void VibratePad(int intensity, float dur, bool isDouble, float settingModifier)
        {
            Debug.Log("POPO VIBRATE");
            pad = Gamepad.current;
            // Cancelling the earlier stop routine keeps it from zeroing the motors partway through
            // the new vibration.
            if (isVibrating && stopVibrateRoutine != null)
            {
                StopCoroutine(stopVibrateRoutine);
            }
            if (pad != null)
            {
                isVibrating = true;

                if (intensity < 1)
                {
                    pad.SetMotorSpeeds(_lowFrequency * settingModifier, _lowFrequency * settingModifier);
                    VibratePS5(_lowFrequency * settingModifier, _lowFrequency * settingModifier);
                }
                else if (intensity == 1)
                {
                    pad.SetMotorSpeeds(_medFrequency * settingModifier, _medFrequency * settingModifier);
                    VibratePS5(_medFrequency * settingModifier, _medFrequency * settingModifier);
                }
                else if (intensity == 2)
                {
                    pad.SetMotorSpeeds(_highFrequency * settingModifier, _highFrequency * settingModifier);
                    VibratePS5(_highFrequency * settingModifier, _highFrequency * settingModifier);
                }
                else
                {
                    pad.SetMotorSpeeds(_veryHighFrequency * settingModifier, _veryHighFrequency * settingModifier);
                    VibratePS5(_veryHighFrequency * settingModifier, _veryHighFrequency * settingModifier);
                }

                lastIntensity = intensity;
                stopVibrateRoutine = StartCoroutine(StopVibrate(dur * settingModifier, isDouble, settingModifier));
            }
        }

        void VibratePS5(float lowFrequency, float highFrequency)
        {
        }

        IEnumerator StopVibrate(float delay, bool isDoubleVibration, float settingModifier)
        {
            yield return new WaitForSecondsRealtime(delay);

            if (isDoubleVibration)
            {
                pad.SetMotorSpeeds(0, 0);
                VibratePS5(0, 0);
                yield return new WaitForSecondsRealtime(delay);
                // Replays the band chosen by the last VibratePad call, using the same thresholds.
                if (lastIntensity < 1)
                {
                    pad.SetMotorSpeeds(_lowFrequency * settingModifier, _lowFrequency * settingModifier);
                    VibratePS5(_lowFrequency * settingModifier, _lowFrequency * settingModifier);
                }
                else if (lastIntensity == 1)
                {
                    pad.SetMotorSpeeds(_medFrequency * settingModifier, _medFrequency * settingModifier);
                    VibratePS5(_medFrequency * settingModifier, _medFrequency * settingModifier);
                }
                else if (lastIntensity == 2)
                {
                    pad.SetMotorSpeeds(_highFrequency * settingModifier, _highFrequency * settingModifier);
                    VibratePS5(_highFrequency * settingModifier, _highFrequency * settingModifier);
                }
                else
                {
                    pad.SetMotorSpeeds(_veryHighFrequency * settingModifier, _veryHighFrequency * settingModifier);
                    VibratePS5(_veryHighFrequency * settingModifier, _veryHighFrequency * settingModifier);
                }
                yield return new WaitForSecondsRealtime(delay);
            }
            isVibrating = false;
            // Gamepad.current is read again because the current device can change or disconnect
            // during the waits, and the final stop is skipped when none is present.
            pad = Gamepad.current;
            if (pad != null)
            {
                pad.SetMotorSpeeds(0, 0);
                VibratePS5(0, 0f);
            }
        }

        bool UpdatePadState()
        {
            return false;
        }

        public void SetLowFrequency(float frequency)
        {
            _lowFrequency = frequency;
        }

        public void SetMedFrequency(float frequency)
        {
            _medFrequency = frequency;
        }

        public void SetHighFrequency(float frequency)
        {
            _highFrequency = frequency;
        }
    }
}
