using UnityEngine;


namespace Quatabex
{

    public class ActiveOnDisable : MonoBehaviour
    {
        [SerializeField] private bool settinOnDisable;

        void OnDisable()
        {
            gameObject.SetActive(settinOnDisable);
        }
    }

}
