namespace Quatabex.Start
{
    /// <summary>The assets a Unity build would ship (settings, databases, prefabs), made in code and registered by address.</summary>
    public static class Assets
    {
        public static void Register()
        {
        }
    }
}
