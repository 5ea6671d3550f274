/*
 * Builds the PDA menu screen under the HUD in code: a header with the day, the clock and a close
 * button, then a row of six tab buttons, each paired with a hidden page. Tab buttons and pages are
 * matched by their position in PdaTabs, and the map, customer and settings pages are filled in by
 * index. The screen is then registered in the UIMenuManager's screen list, and the game menu is
 * handed the tab group and the HasPDA flag. Last come the money counter, the debug tools and the
 * end-of-day telemetry, which need the "Managers" and "Player" objects already in the scene.
 */
using System.Collections.Generic;
using Cinemachine;
using FMODUnity;
using Quatabex.Core;
using Quatabex.UI;
using Quatabex.Utility;
using ScriptableObjectArchitecture;
using TMPro;
using UnityEngine;
using UnityEngine.Localization.Settings;
using UnityEngine.UI;
using static Quatabex.Start.SceneKit;

namespace Quatabex.Start
{
    public static partial class Scenes
    {
        /// <summary>The menu name the game menu opens the PDA by.</summary>
        const string PdaMenu = "JournalUI";

        /// <summary>
        /// The order here sets each tab's index, because the loop gives tab i the button and page
        /// at position i. Later code hard-codes those positions: 2 for the map, 3 for marketing, 4
        /// for customers and 5 for settings. Report.cs also finds the marketing page by the path
        /// "PDA/Pages/MarketingTab", which is built from "Marketing" + "Tab". Reordering or
        /// renaming entries means updating those numbers and that path.
        /// </summary>
        static readonly string[] PdaTabs = { "Planner", "Inventory", "Map", "Marketing", "Customers", "Settings" };

        /// <summary>The PDA screen that the game menu opens (Tab, I, M, Escape) once the PDA belonging is owned; the
        /// HUD's money counter; the cheats and debug tools; the end-of-day telemetry.</summary>
        static void BuildPda(Transform hud)
        {
            // The scene must already hold an object named "Managers" carrying a GlobalDataManager.
            // The same object's UIMenuManager receives the PDA screen further down.
            var managers = GameObject.Find("Managers");
            var globalData = managers.GetComponent<GlobalDataManager>();
            // Vera and Greta go into specialNpcs before BuildCustomerDatabase reads this list, so
            // the customer tab builds one info card for each of them.
            globalData.specialNpcs.Add(Assets.Vera);
            globalData.specialNpcs.Add(Assets.Greta);

            var pda = UiImage("PDA", hud, "PdaFrame").gameObject;
            // SetField returns the component, so calls chain. The menuName given here is PdaMenu,
            // the name the game menu opens this screen by.
            var screen = pda.AddComponent<UIMenuScreen>().SetField("menuName", PdaMenu);
            var header = Ui("Header", pda.transform);
            UiText("PdaDayLabel", header.transform, "Day");
            // Shown the first time the PDA opens: once the PDA closes, it stays hidden.
            UiText("TabsHint", header.transform, "Q / E: switch tabs").gameObject.AddComponent<ActiveOnDisable>().SetField("settinOnDisable", false);
            // The close button closes every open screen through the UIMenuManager singleton, not
            // only the PDA.
            var close = UiClickButton("ClosePDAButton", header.transform,
                () => SingletonFindableMonobehavior<UIMenuManager>.Instance.CloseAllScreens());
            close.normalSprite = Art("Close");
            close.highlightedSprite = Art("CloseHighlighted");

            var tabsRow = Ui("Tabs", pda.transform);
            var pagesRoot = Ui("Pages", pda.transform);
            var tabGroup = tabsRow.AddComponent<TabGroup>();
            // A single emitter on the tab row plays the tab-switch event. It is handed to the tab
            // group below, so every tab change uses this one emitter.
            var tabSound = tabsRow.AddComponent<StudioEventEmitter>();
            tabSound.EventReference = EventReference.Find("event:/UI/PDA/TabSwitch");
            var buttons = new List<TabButton>();
            var pages = new List<GameObject>();
            // Each pass makes a tab button and its page from the same name, e.g. i = 2 gives
            // "MapTabButton" and "MapTab". Pages start inactive, and the tab group decides which
            // one is shown.
            for (int i = 0; i < PdaTabs.Length; i++)
            {
                var image = UiImage(PdaTabs[i] + "TabButton", tabsRow.transform, "TabNormal");
                var button = image.gameObject.AddComponent<TabButton>();
                button.tabGroup = tabGroup;
                button.tabIndex = i;
                button.background = image;
                button.text = UiText("Label", image.transform, PdaTabs[i]);
                buttons.Add(button);
                var page = Ui(PdaTabs[i] + "Tab", pagesRoot.transform);
                UiText(PdaTabs[i] + "Title", page.transform, PdaTabs[i]);
                page.SetActive(false);
                pages.Add(page);
            }
            // The marketing tab shows once its app is received (the mailbox's parcel); until then it is skipped.
            buttons[3].gameObject.SetActive(false);
            // The buttons and pages lists have the same length and order, so button i, whose
            // tabIndex is i, belongs to page i.
            tabGroup.buttons = buttons;
            tabGroup.tabs = pages;
            tabGroup.normal = Art("TabNormal");
            tabGroup.highlighted = Art("TabHighlighted");
            tabGroup.selected = Art("TabSelected");
            // Disabled tabs, such as the hidden marketing tab, are drawn at 40% alpha with grey
            // text.
            tabGroup.disabledImageColor = new Color(1, 1, 1, 0.4f);
            tabGroup.disabledTextColor = Color.grey;
            tabGroup.studioEventEmitter = tabSound;

            // A map shortcut sits on the planner page (pages[0]) and points the tab group at index
            // 2, the map. It is listed in customButtons so the tab group knows about it alongside
            // the regular tab buttons.
            var shortcut = UiImage("MapShortcut", pages[0].transform, "MapApp").gameObject.AddComponent<CustomButton>();
            shortcut.normal = Art("MapApp");
            shortcut.highlighted = Art("MapAppHighlighted");
            shortcut.pressed = Art("MapAppPressed");
            shortcut.tabGroup = tabGroup;
            shortcut.tabIndex = 2;
            tabGroup.customButtons = new List<CustomButton> { shortcut };

            BuildMapPage(pages[2].transform);
            // This is the same specialNpcs list Vera and Greta were added to above, so the
            // customer tab holds exactly the NPCs in that list at this moment.
            BuildCustomerDatabase(pages[4].transform, globalData.specialNpcs);
            // The settings tab: the game's settings screen (the language and the options) and the way back to the main menu.
            var settingsPage = pages[5].transform;
            // The language choices are the two codes "en" and "de". The language label starts with
            // the selected locale's ToString text, and LanguageButton calls the settings'
            // NextLanguage.
            var settings = pages[5].AddComponent<SettingsUI>().SetField("languageCodes", new List<string> { "en", "de" })
                .SetField("languageTMP", UiText("Language", settingsPage, LocalizationSettings.SelectedLocale.ToString()));
            UiButton("LanguageButton", settingsPage, settings.NextLanguage);
            SettingsOptions(settings, settingsPage);
            // Screens are closed before the main menu is loaded, so no PDA screen is left open
            // when the level manager switches away.
            UiButton("MainMenuButton", settingsPage, () =>
            {
                SingletonFindableMonobehavior<UIMenuManager>.Instance.CloseAllScreens();
                SingletonFindableMonobehavior<LevelManager>.Instance.ReturnToMainMenu();
            });

            // JournalUI is added after the header and tab group exist, because it is wired to the
            // clock and day texts, the tab group and the close button built above. Clock and day
            // texts start empty.
            var journal = pda.AddComponent<JournalUI>();
            journal.clockTMP = UiText("PdaClock", header.transform, "");
            journal.dayTMP = UiText("PdaDay", header.transform, "");
            journal.pdaTabGroup = tabGroup;
            journal.closePDAButton = close;
            // The PDA starts hidden. It is shown only when the game menu opens it by PdaMenu.
            pda.SetActive(false);

            ((List<UIMenuScreen>)managers.GetComponent<UIMenuManager>().GetField("screens")).Add(screen);
            // The game menu opens the PDA once its belonging is owned: the flag the PDA belonging sets.
            var gameMenu = hud.GetComponent<OpenGameMenuScript>();
            // The game menu gets the same tab group, plus the HasPDA BoolVariable as its unlock
            // flag.
            gameMenu.pdaTabGroup = tabGroup;
            gameMenu.pdaUnlocked = Assets.Get<BoolVariable>("HasPDA");

            // These helpers run after the PDA is built. BuildDebugTools receives the same
            // globalData whose NPC list was filled above.
            BuildMoneyCounter(hud);
            BuildDebugTools(hud, globalData);
            BuildTelemetry();
        }

        /// <summary>The map tab: the current level's map, or no signal; an icon for each special NPC in the level.</summary>
        static void BuildMapPage(Transform page)
        {
            // The map icons are made for the fixed pair Vera and Greta, not from the specialNpcs
            // list. Each icon's sprite name is the NPC's name plus "Portrait", and its object name
            // is the NPC's name plus "MapIcon".
            var entries = new List<CustomerMapEntry>();
            var icons = Ui("CustomerIcons", page);
            foreach (var npc in new[] { Assets.Vera, Assets.Greta })
            {
                var entry = UiImage(npc.npcName + "MapIcon", icons.transform, npc.npcName + "Portrait").gameObject.AddComponent<CustomerMapEntry>();
                entry.npcSettings = npc;
                entries.Add(entry);
            }
            // MapUI is handed four map images, the "No signal" text, the current level name
            // variable and the NPC icon entries.
            page.gameObject.AddComponent<MapUI>().SetField("townMap", UiImage("TownMap", page).gameObject)
                .SetField("harbourMap", UiImage("HarbourMap", page).gameObject).SetField("farmlandMap", UiImage("FarmlandMap", page).gameObject)
                .SetField("factoryMap", UiImage("FactoryMap", page).gameObject).SetField("noSignal", UiText("NoSignal", page, "No signal").gameObject)
                .SetField("currentLevelNameVar", Assets.CurrentLevelName).SetField("customerMapEntries", entries);
        }

        /// <summary>The customers tab: a list entry for each special NPC and a details card for the chosen one.</summary>
        static void BuildCustomerDatabase(Transform page, List<NPCSettings> npcs)
        {
            // The list is the ScrollRect's content, and its VerticalLayoutGroup stacks the entries
            // made from the prefab below.
            var scroll = Ui("CustomerScroll", page).AddComponent<ScrollRect>();
            var list = Ui("CustomerList", scroll.transform);
            list.AddComponent<VerticalLayoutGroup>();
            scroll.content = (RectTransform)list.transform;
            // The entry template is built in the callback given to EngineLoop.Asset, with no
            // parent, and its result becomes CustomerDatabaseUI's npcPrefab. Its ClickButton and
            // NPCJournalEntry share one image as background, and the name and portrait start
            // blank.
            var entryPrefab = EngineLoop.Asset(() =>
            {
                var image = UiImage("NPCEntry", null, "EntryNormal");
                var button = image.gameObject.AddComponent<ClickButton>();
                button.background = image;
                button.normalSprite = Art("EntryNormal");
                button.highlightedSprite = Art("EntryHighlighted");
                button.selectedSprite = Art("EntrySelected");
                var entry = image.gameObject.AddComponent<NPCJournalEntry>();
                entry.background = image;
                entry.button = button;
                entry.nameTMP = UiText("EntryName", image.transform, "");
                entry.portrait = UiImage("Portrait", image.transform, "Blank");
                return image.gameObject;
            });

            // One inactive info card is made per NPC in the list, so Vera and Greta give two
            // cards. Each card's name, birth year, occupation and personality texts start empty.
            var infos = new List<CustomerInfoUI>();
            foreach (var npc in npcs)
            {
                var card = Ui(npc.npcName + "Info", page);
                var info = card.AddComponent<CustomerInfoUI>();
                info.settings = npc;
                info.nameTMP = UiText("Name", card.transform, "");
                info.birthyearTMP = UiText("Birthyear", card.transform, "");
                info.occupationTMP = UiText("Occupation", card.transform, "");
                info.personalityTMP = UiText("Personality", card.transform, "");
                info.scrollingElement = card.AddComponent<ScrollingElement>();
                card.SetActive(false);
                infos.Add(info);
            }

            // This emitter carries the PDA click event and is handed to CustomerDatabaseUI.
            var sound = page.gameObject.AddComponent<StudioEventEmitter>();
            sound.EventReference = EventReference.Find("event:/UI/PDA/Click");
            // npcListParent and contentPanel both receive the same list transform that the
            // ScrollRect scrolls.
            page.gameObject.AddComponent<CustomerDatabaseUI>().SetField("npcListParent", list.transform).SetField("npcPrefab", entryPrefab)
                .SetField("navigationSpace", page.gameObject.AddComponent<NavigationSpace>()).SetField("studioEventEmitter", sound)
                .SetField("customerInfoUIs", infos).SetField("bioTMP", UiText("Bio", page, ""))
                .SetField("scrollRect", scroll).SetField("contentPanel", list.transform);
        }

        /// <summary>The money counter on the HUD's wallet: it counts up or down to the new amount, with its sounds.</summary>
        static void BuildMoneyCounter(Transform hud)
        {
            // If the HUD has no "ClockAndMoney/Money" child, or that child already has a
            // MoneyIndicatorUI, nothing is added. A second call therefore does not add a second
            // counter.
            var money = hud.Find("ClockAndMoney/Money");
            if (money && !money.GetComponent<MoneyIndicatorUI>())
            {
                // This expects a "MoneyAmount" child with a TextMeshProUGUI. The counter reads the
                // shared PlayerMoney IntVariable, the same one the debug button and the shop
                // report use.
                var counter = money.gameObject.AddComponent<MoneyIndicatorUI>().SetField("tmp", money.Find("MoneyAmount").GetComponent<TextMeshProUGUI>())
                    .SetField("coinAnim", UiImage("Coin", money).gameObject.AddComponent<Animator>())
                    .SetField("moneyVar", Assets.Get<IntVariable>("PlayerMoney"));
                counter.moneyCountingER = EventReference.Find("event:/UI/Money/Count");
                counter.moneyDecreaseER = EventReference.Find("event:/UI/Money/Decrease");
            }
        }

        /// <summary>Cheats (with cheats enabled, LeftCtrl+F1 toggles record mode, LeftCtrl+F2 hides the UI), the debug
        /// panel (free camera, money, a modal window), the free camera rig and the URP debug updater switch.</summary>
        static void BuildDebugTools(Transform hud, GlobalDataManager globalData)
        {
            // Cheats are switched on whenever the PDA is built.
            globalData.cheatsEnabled = true;
            Go("Cheats").AddComponent<Cheats>().SetField("hideUI", Assets.Get<BoolVariable>("HideUI"));
            hud.gameObject.AddComponent<UIHider>().SetField("canvasGroup", hud.GetComponent<CanvasGroup>());
            UiText("RecordBadge", hud, "REC").gameObject.AddComponent<RecordModeBadge>();
            Go("URPDebugUpdater").AddComponent<DisableURPDebugUpdater>().disableUrpDebugUpdater = true;

            // The player's own camera: live once the free camera has taken over from the cutscene cameras.
            var playerCam = Go("PlayerCam").AddComponent<CinemachineVirtualCamera>();
            // Priority -1 keeps the player camera below the free cameras' priority of 20. The free
            // cameras are created disabled, so they do not take over until they are enabled.
            playerCam.gameObject.tag = "PlayerVirtualCamera";
            playerCam.Follow = GameObject.Find("Player").transform;
            playerCam.Priority = -1;
            playerCam.gameObject.AddComponent<CinemachineFramingTransposer>();
            var rig = Go("FreeCamera");
            CinemachineVirtualCamera FreeCam(string name)
            {
                var cam = Go(name, rig.transform).AddComponent<CinemachineVirtualCamera>();
                cam.Follow = rig.transform;
                cam.Priority = 20;
                cam.gameObject.AddComponent<CinemachineTransposer>();
                cam.enabled = false;
                return cam;
            }
            // The blend asset gets an array of two custom blends, left as created here, and is
            // handed to FreeCameraMovement.
            var blends = Assets.Make<CinemachineBlenderSettings>("FreeCameraBlends");
            blends.m_CustomBlends = new CinemachineBlenderSettings.CustomBlend[2];
            // The same IsFreeCamera variable drives FreeCameraMovement and is flipped by the debug
            // panel's FreeCameraButton.
            var isFree = Assets.Get<BoolVariable>("IsFreeCamera");
            rig.AddComponent<FreeCameraMovement>().SetField("isFreeCamera", isFree).SetField("freeCamera", FreeCam("FreeCam"))
                .SetField("freeCameraZoomOverTime", FreeCam("FreeCamZoom")).SetField("blendSettings", blends);

            var panel = Ui("DebugPanel", hud);
            UiButton("FreeCameraButton", panel.transform, () => isFree.Value = !isFree.Value);
            // Each press adds 100 to PlayerMoney.
            UiButton("AddMoneyButton", panel.transform, () => Assets.Get<IntVariable>("PlayerMoney").Value += 100);
            UiButton("ModalButton", panel.transform, () => SingletonFindableMonobehavior<ModalWindow>.Instance
                .Show("Debug", null, "A modal window of the game's UI.", ModalWindowLayout.Vertical, null, confirmButtonText: "Close"));
        }

        /// <summary>The end-of-day telemetry, sent through the story's analytics manager when sleep starts.</summary>
        static void BuildTelemetry()
        {
            // The telemetry component gets PlayerMoney and the SleepStarted event as its
            // end-of-day trigger.
            Go("EndOfDayTelemetry").AddComponent<EndOfDayTelemetry>().SetField("PlayerMoney", Assets.Get<IntVariable>("PlayerMoney"))
                .endOfDayGameEvent = Assets.Get<GameEvent>("SleepStarted");
        }
    }
}
