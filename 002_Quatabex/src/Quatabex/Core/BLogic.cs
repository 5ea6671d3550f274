/*
 * Abstract base for one-shot belonging pickups: subclasses apply an effect on start and set the
 * shared hasBelonging flag.
 */
using ScriptableObjectArchitecture;
using UnityEngine;

namespace Quatabex.Core
{
    public abstract class BLogic : MonoBehaviour
    {
        [SerializeField] protected BoolVariable hasBelonging;

        public abstract void InitCurrentState();
    }
}
