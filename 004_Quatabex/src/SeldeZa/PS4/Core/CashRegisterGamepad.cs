using Quatabex.Core;
using Quatabex.Utility;
using UnityEngine;

namespace SeldeZa.PS4.Core
{
    /// <summary>
    /// Console side of the cash register: enabled while the register is open, it lights the controller's light bar
    /// for the register (day or night) and gives it back when the register closes.
    /// </summary>
    public class CashRegisterGamepad : MonoBehaviour
    {
        private void OnEnable()
        {
            var clock = SingletonFindableMonobehavior<ClockManager>.Instance;
            bool night = clock && clock.GetTimeOfDay() == TimeOfDay.Night;
            ControllerLightBarManager.instance.ChangeColorGameEvent(night
                ? ControllerLightBarManager.GameEvent.CashRegisterNight
                : ControllerLightBarManager.GameEvent.CashRegisterDay);
        }

        private void OnDisable()
        {
            if (ControllerLightBarManager.HasInstance)
                ControllerLightBarManager.instance.ChangeColorGameEvent(ControllerLightBarManager.GameEvent.Default);
        }
    }
}
