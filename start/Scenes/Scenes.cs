using UnityEngine.SceneManagement;

namespace Quatabex.Start
{
    /// <summary>The scene builders: each makes the GameObjects a Unity scene file would hold and sets their fields.</summary>
    public static partial class Scenes
    {
        /// <summary>The persistent game scene the player boots into; its LevelManager then loads the main menu.</summary>
        public const string Game = "Game";
        public const string MainMenu = "MainMenu";
        public const string OutsideShop = "OutsideShopScene";
        public const string PlayerCamper = "PlayerCamper";
        public const string Empty = "EmptyScene";

        public static void Register()
        {
            SceneManager.Register(Game, BuildGame);
            SceneManager.Register(MainMenu, BuildMainMenu);
            SceneManager.Register(OutsideShop, BuildOutsideShop);
            SceneManager.Register(PlayerCamper, BuildPlayerCamper);
            SceneManager.Register(Empty, BuildEmpty);
            RegisterShop();
            RegisterCheckout();
        }
    }
}
