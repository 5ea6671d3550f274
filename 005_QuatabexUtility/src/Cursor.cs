using UnityEngine;

namespace Quatabex.Utility
{
    /// <summary>
    /// The game's mouse cursor: hands the cursor texture and its click point to the engine.
    /// </summary>
    public static class Cursor
    {
        public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode cursorMode)
        {
            UnityEngine.Cursor.SetCursor(texture, hotspot, cursorMode);
        }
    }
}
