using UnityEngine;

namespace Quatabex.UI
{
    /// <summary>
    /// A program of the shop's PC (ordering, challenges): a window opened and closed from the PC desktop.
    /// The blocker covers the window while one of its pop-ups (cart, orders) is open.
    /// </summary>
    public abstract class PCProgramUI : MonoBehaviour
    {
        [Header("Program")]
        [SerializeField] protected GameObject programWindow;
        [SerializeField] protected GameObject blocker;

        private bool _isOpen;

        public bool isOpen => _isOpen;

        public virtual void Open()
        {
            if (programWindow) programWindow.SetActive(true);
            if (blocker) blocker.SetActive(false);
            _isOpen = true;
        }

        public virtual void Close()
        {
            if (blocker) blocker.SetActive(false);
            if (programWindow) programWindow.SetActive(false);
            _isOpen = false;
        }
    }
}
