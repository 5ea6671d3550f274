/*
 * Shows the clock manager's current time every frame as two zero-padded fields, so 7 hours and 5
 * minutes display as "07" and "05"; values of 10 or more are shown as they are.
 */
using Quatabex.Core;
using Quatabex.Utility;
using TMPro;
using UnityEngine;

namespace Quatabex
{
    public class DigitalClock : MonoBehaviour
    {
        [SerializeField] private TextMeshProUGUI hourTMP;
        [SerializeField] private TextMeshProUGUI minuteTMP;

        private void Start()
        {
            
        }

        private void Update()
        {
            SingletonFindableMonobehavior<ClockManager>.Instance.GetClockHoursAndMinutes(out int hours, out int mins);

            if (hours < 10)
                hourTMP.text = "0" + hours;
            else
                hourTMP.text = hours.ToString();

            if (mins < 10)
                minuteTMP.text = "0" + mins;
            else
                minuteTMP.text = mins.ToString();
        }
    }
}
