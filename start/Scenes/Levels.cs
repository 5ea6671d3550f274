/*
 * Builds four levels in code: the main menu, the outside of the shop, the player's camper and the
 * empty pass-through scene. Each builder creates its objects with the SceneKit helpers, adds
 * components, passes them their references through chained SetField calls and then calls further
 * builders for the rest of the level. In the main menu the objects are wired across two canvases:
 * the splash player gets the hidden menu canvas and the background scroller, and the scroller gets
 * the menu's group, prompt and buttons.
 */
using Quatabex.Core;
using Quatabex.Utility;
using ScriptableObjectArchitecture;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using static Quatabex.Start.SceneKit;

namespace Quatabex.Start
{
    public static partial class Scenes
    {
        /// <summary>The main menu level: the splash logos, then the menu (new game, continue, quit) and the console
        /// test menu.</summary>
        static void BuildMainMenu()
        {
            var menuCanvas = UiCanvas("MainMenuCanvas");
            var menuGroup = menuCanvas.GetComponent<CanvasGroup>();
            var prompt = UiText("PressAnyKey", menuCanvas.transform, "Press any key").gameObject;
            var buttons = Ui("MenuButtons", menuCanvas.transform);
            var persistence = Assets.Persistence;
            UiButton("NewGameButton", buttons.transform, persistence.LoadNewGame);
            UiButton("ContinueButton", buttons.transform,
                () => persistence.LoadSaveFile(SingletonFindableMonobehavior<GlobalDataManager>.Instance.SaveFileName));
            UiButton("QuitButton", buttons.transform, Application.Quit);
            UiImage("Title", menuCanvas.transform, "GameLogo");

            var background = Go("MenuBackground");
            var scroller = background.AddComponent<BackgroundScroller>().SetField("menuCanvasGroup", menuGroup)
                .SetField("pressAnyKeyPrompt", prompt).SetField("menuButtons", buttons)
                .SetField("regularScenery", SpriteObject("RegularScenery", background.transform).gameObject);
            // The menu canvas is deactivated only after the scroller holds references to its
            // parts, so it starts hidden while those references are already set.
            menuCanvas.gameObject.SetActive(false);

            var splash = UiCanvas("Splash");
            var logos = Ui("Logos", splash.transform);
            var black = UiImage("SplashBackground", Ui("Background", logos.transform).transform, "Black");
            // The image is tinted pure black in code on top of its sprite, and it becomes the
            // splash player's fade image.
            black.color = Color.black;
            // The two logos are added under the same parent in this order, after the background,
            // so they follow it among the children.
            foreach (var logo in new[] { "PublisherLogo", "StudioLogo" }) UiImage(logo, logos.transform);
            logos.AddComponent<SplashScreenPlayer>().SetField("canvasFadeImage", black).SetField("MainMenuCanvas", menuCanvas.gameObject)
                .SetField("introManager", scroller).SetField("anyInput", Assets.AnyInput);

            BuildConsoleTestMenu();
        }

        /// <summary>The level a new game starts in: the outside of the shop, with its sign, the sea, lights and critters.</summary>
        static void BuildOutsideShop()
        {
            Go("Demo", null, 0, -2);
            Go("ShopDoor", null, 0, 3);
            new GameObject("Clock").AddComponent<BLogicClock>().SetField("hasBelonging", Assets.Get<BoolVariable>("HasClock"));
            // Casting -1 sets every bit of the mask, so both masks include every layer.
            new GameObject("CullingManager").AddComponent<CullingManager>()
                .SetField("contactLayerMask", (LayerMask)(-1)).SetField("callbackLayerMask", (LayerMask)(-1));
            SpriteObject("FarCrate", null, 40, 0).gameObject.AddComponent<BoxCollider2D>();
            var signpost = SpriteObject("Signpost", null, -3, 2).gameObject;
            signpost.AddComponent<GuidComponent>();
            signpost.AddComponent<DefaultPersistentObject>().SetField("persistentObjectsInSceneCollection", Assets.PersistentObjects)
                .SetField("currentLevelNameVar", Assets.CurrentLevelName);
            var switches = UiCanvas("WorldSwitches").transform;
            BuildOutsideShopWorld(switches);
            BuildMailbox(switches);
            BuildOutsideShopExtras();
            BuildOutsideShopStory();
            BuildOutsideShopTown();
        }

        /// <summary>The player's camper, where the day starts: the bed is the wake-up entry, and using it ends the day;
        /// the sleeping tutorial.</summary>
        static void BuildPlayerCamper()
        {
            // The bed's interactive area is 1.2 by 2.4 at (2, 1), and the graphics returned
            // through bedGfx become the sleep interaction's focus graphics.
            var bed = Interactive("Bed", null, 2, 1, new Vector2(1.2f, 2.4f), out var bedGfx);
            bed.AddComponent<BedInteraction>().SetField("focusGfx", bedGfx).SetField("interactionText", ShopText("Sleep"));
            SpriteObject("CamperFloor", null, 0, 0);
            Go("CamperDoor", null, -2, -1);
            BuildCamperSkins();
            BuildCamperExit();
            // The story builder is given the bed's transform, so the bed has to be built before
            // it.
            BuildCamperStory(bed.transform);
        }

        /// <summary>The empty scene passed through on the way back to the main menu.</summary>
        static void BuildEmpty()
        {
            new GameObject("EmptySceneScript").AddComponent<EmptySceneScript>();
        }
    }
}
