/*
 * Sets the graphics to face down, then turns on the logic object 0.3 seconds later; this runs from
 * Start and again on each Enable call.
 */
using System.Collections;
using UnityEngine;

namespace Quatabex.Core
{
    public class EmployeeEnabler : MonoBehaviour
    {
        [SerializeField] private GameObject logic;
        public HumanCommonGFX gfx;

        private void Start()
        {
            Enable();
        }

        public void Enable()
        {
            StartCoroutine(WaitThenEnable());
        }

        private IEnumerator WaitThenEnable()
        {
            gfx.FacingDirection = Vector2.down;
            yield return new WaitForSeconds(0.3f);
            logic.SetActive(true);
        }
    }
}
