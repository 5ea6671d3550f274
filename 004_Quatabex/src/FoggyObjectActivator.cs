/*
 * Shows an object only while the fog control reports fog above zero. Start hides the object and
 * caches the fog singleton. Update then compares the fog value with the cached active flag each
 * frame and calls SetActive only when the state changes.
 */
using Quatabex.Core;
using Quatabex.Utility;
using UnityEngine;

public class FoggyObjectActivator : MonoBehaviour
{
    [SerializeField]
    private GameObject obejct;

    private bool _objectIsActive = false;

    private FogControl _fogControl;
    private void Start()
    {
        _objectIsActive = false;
        obejct.SetActive(false);
        _fogControl = SingletonFindableMonobehavior<FogControl>.Instance;
    }

    private void Update()
    {
        if (!_objectIsActive && _fogControl.FogValue > 0)
        {
            // set object to be active
            _objectIsActive = true;
            obejct.SetActive(_objectIsActive);
        }
        else if (_objectIsActive && _fogControl.FogValue <= 0)
        {
            _objectIsActive = false;
            obejct.SetActive(_objectIsActive);
        }

    }
}
