/*
 * Component whose Start and Update callbacks have empty bodies, so it does nothing.
 */
using UnityEngine;

namespace Quatabex
{

    public class DecorativeCarSpawnAndDespawn : MonoBehaviour
    {
        void Start()
        {
        
        }

        void Update()
        {
        
        }
    }
}
