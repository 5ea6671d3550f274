/*
 * Asset holding a cursor texture, hotspot and mode; SetCursor applies all three at once through
 * Unity's Cursor.SetCursor.
 */
using UnityEngine;

namespace Quatabex.Utility
{
    [CreateAssetMenu(fileName = "CursorAsset", menuName = "Quatabex/Cursor Asset")]
    public class CursorAsset : ScriptableObject
    {
        public Texture2D texture2D;
        public Vector2 hotspot;
        public CursorMode cursorMode;
        
        public void SetCursor()
        {
            Cursor.SetCursor(texture2D, hotspot, cursorMode);
        }
    }
}
