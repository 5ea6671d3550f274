/*
 * Each frame compares every assigned group's x position against a fixed x threshold and toggles
 * the group once per crossing. In light mode, lights are switched on for groups left of the
 * threshold and off for groups right of it. In mask mode, groups left of the threshold are
 * unmasked and groups right of it are masked. Each group's active flag records the last state set,
 * so the calls happen only on a change.
 */
using UnityEngine;

public class TunnelLightTrigger : MonoBehaviour
{
    [SerializeField] private string targetTag = "TunnelLight";
    [SerializeField] private TunnelLightGroup[] groups;
    
    [SerializeField] private bool isLight = false;

    [SerializeField] private float xValueTrigger;

    private float _dist = default;
    
    private void Update()
    {
        foreach (TunnelLightGroup group in groups)
        {
            if(group == null) continue;
            // Example: a group at x 12 with a trigger at 10 gives _dist 2, which is the right
            // side; a value of exactly 0 changes nothing.
            _dist = group.transform.position.x - xValueTrigger;

            if (isLight)
            {
                if (!group.active) // wenn light und aus
                {
                    if(_dist < 0)
                    {
                        group.SetLightsEnabled(true);
                        group.active = true;
                    }
                }
                else if (group.active) // wenn light und an
                {
                    if (_dist > 0)
                    {
                        group.SetLightsEnabled(false);
                        group.active = false;
                    }
                }
            }
            else
            {
                if (group.active) // wenn mask und an
                {
                    if (_dist < 0)
                    {
                        group.MaskSprites(false);
                        group.active = false;
                    }
                }
                else if (!group.active) // wenn mask und aus
                {
                    if (_dist > 0)
                    {
                        group.MaskSprites(true);
                        group.active = true;
                    }
                }
            }
        }
    }
    
    private void OnDrawGizmosSelected()
    {
        Gizmos.color = Color.red;
        Gizmos.DrawWireSphere(
            new Vector3(xValueTrigger, transform.position.y, 0),
            1.5f
        );
    }
}
