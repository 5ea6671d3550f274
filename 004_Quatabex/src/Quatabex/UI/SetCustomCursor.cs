/*
 * Sets the cursor from the serialized idle cursor asset once, when this object awakes.
 */
using UnityEngine;
using Cursor = Quatabex.Utility.Cursor;
using Quatabex.Utility;

namespace Quatabex.UI
{
    public class SetCustomCursor : MonoBehaviour
    {
        [SerializeField] private CursorAsset cursorIdle;

        private void Awake()
        {
            cursorIdle.SetCursor();
        }
    }
}
