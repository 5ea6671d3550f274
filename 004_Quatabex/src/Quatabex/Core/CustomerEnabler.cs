using System.Collections;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// Sits on the root of a customer prefab: gives the spawner the customer's parts and switches its logic on once
    /// it has stepped through the door.
    /// </summary>
    public class CustomerEnabler : MonoBehaviour
    {
        [Tooltip("The object holding the customer's logic (NPC, Customer, HumanController...), inactive in the prefab.")]
        [SerializeField] private GameObject logic;
        [Tooltip("Delay before the logic starts, while the door opens.")]
        [SerializeField] private float enableDelay = 0.3f;

        public HumanCommonGFX gfx;
        public Customer customer;
        public NPC npc;

        public void Enable()
        {
            if (!logic || logic.activeSelf)
            {
                return;
            }

            if (enableDelay <= 0f || !gameObject.activeInHierarchy)
            {
                logic.SetActive(true);
                return;
            }
            StartCoroutine(WaitThenEnable());
        }

        private IEnumerator WaitThenEnable()
        {
            yield return new WaitForSeconds(enableDelay);
            logic.SetActive(true);
        }
    }
}
