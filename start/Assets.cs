using Quatabex.Utility;
using UnityEngine;
using UnityEngine.Localization;
using UnityEngine.Localization.Settings;

namespace Quatabex.Start
{
    /// <summary>The assets a Unity build would ship (settings, databases, materials), made in code and registered by address.</summary>
    public static class Assets
    {
        public static CursorAsset IdleCursor { get; private set; }
        public static Material ScanLinesMaterial { get; private set; }

        public static void Register()
        {
            IdleCursor = ScriptableObject.CreateInstance<CursorAsset>();
            IdleCursor.name = "CursorIdle";
            IdleCursor.texture2D = new Texture2D(32, 32) { name = "CursorIdle" };
            ScanLinesMaterial = new Material(Shader.Find("Quatabex/UIScanLines")) { name = "ScanLines" };
            LocalizationSettings.AddLocale(Locale.CreateLocale("en"));
            LocalizationSettings.AddLocale(Locale.CreateLocale("de"));
        }
    }
}
