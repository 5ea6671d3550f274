/*
 * Runs a controller vibration test that steps through six preset VibratePad patterns, one per
 * TryVibration call, and wraps back to the first. It writes the index of the next pattern to an
 * optional label. TestAchievement only logs a message.
 */
using System.Collections;
using SeldeZa.Vibration;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace SeldeZa
{
    public class ConsoleFeatures : MonoBehaviour
    {
        [SerializeField] GameObject disabledObject;
        [SerializeField] Image xboxObject;

        private ControllerVibration _vibration;
        private int _vibrationIndex;
        [SerializeField] private TextMeshProUGUI textVibration = null;

        private void Start()
        {
            // Start must run before TryVibration, since Vibrate calls VibratePad on this cached
            // singleton.
            _vibration = ControllerVibration.instance;
            _vibrationIndex = 0;
        }

        public void TryVibration()
        {
            StartCoroutine(Vibrate());
        }

        /// <summary>
        /// StartCoroutine runs this body at once up to the yield, so the vibration and the label
        /// update happen in the calling frame.
        /// </summary>
        IEnumerator Vibrate()
        {
            switch (_vibrationIndex)
            {
                case 0:
                    _vibration.VibratePad(0, .5f, false, 1f);
                    _vibrationIndex++;
                    break;
                case 1:
                    _vibration.VibratePad(1, 2f, false, 1f);
                    _vibrationIndex++;
                    break;
                case 2:
                    _vibration.VibratePad(2, .5f, false, 1f);
                    _vibrationIndex++;
                    break;
                case 3:
                    _vibration.VibratePad(1, 2f, true, 1f);
                    _vibrationIndex++;
                    break;
                case 4:
                    _vibration.VibratePad(2, .5f, true, 1f);
                    _vibrationIndex++;
                    break;
                case 5:
                    _vibration.VibratePad(3, .5f, true, 1f);
                    // Case 5 wraps the index to 0. For example, six calls from a fresh start play
                    // cases 0 to 5 and leave the index at 0.
                    _vibrationIndex = 0;
                    break;
                default:
                    _vibrationIndex = 0;
                    break;
            }

            // The label shows the next case, not the one just played. The update is skipped when
            // no label is assigned.
            if (textVibration != null)
            {
                textVibration.text = "Test Vibrations : " + _vibrationIndex;
            }

            yield return null;
        }

        public void TestAchievement()
        {
            Debug.Log("POPO test achievement");
        }
    }
}
