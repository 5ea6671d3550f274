using System.Collections.Generic;
using Quatabex.Core;
using Quatabex.Utility;
using ScriptableObjectArchitecture;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Localization;
using static Quatabex.Start.SceneKit;

namespace Quatabex.Start
{
    public static partial class Scenes
    {
        /// <summary>The shop's first delivery, taught by Grace: talking to her brings the tutorial truck with crates to
        /// carry out (a key over the nearest one), then with a shelf to place, then apples go on a shelf; the truck leaves
        /// and her key asks for a second talk, which starts the two waits for the next ordered delivery.</summary>
        static void BuildShopTutorials(TruckDeliveryManager truck)
        {
            var grace = BuildGrace(3.5f, 1.5f);
            var player = PlayerController.Instance.transform;
            var tutorials = Go("ShopTutorials");
            tutorials.SetActive(false);
            T Tutorial<T>(string id, GamepadGlyph key = null) where T : Tutorial
            {
                var tutorial = tutorials.AddComponent<T>().SetField("stringId", id);
                if (key) tutorial.SetField("key", key);
                return tutorial;
            }
            var crates = Tutorial<CratesTutorial>("crates", Glyph("CratesKey")).SetField("keyOffset", Vector3.up).SetField("player", player);
            var shelves = Tutorial<ShelvesTutorial>("shelves", Glyph("ShelvesKey")).SetField("keyOffset", Vector3.up).SetField("player", player);
            var restocking = Tutorial<RestockingTutorial>("restocking").SetField("wares", new List<CommercialItem> { Assets.Apples }).SetField("keys", new List<GamepadGlyph> { Glyph("ApplesKey") })
                .SetField("keyOffset", Vector3.up).SetField("playerInventory", player.GetComponent<PlayerInventoryHolder>());
            Tutorial<TalkingTutorial>("talking", Glyph("TalkKey", grace.transform, 0, 1.2f)).SetField("graceNPC", grace);
            Tutorial<WaitTutorial>("waitdelivery");
            Tutorial<WaitTutorial>("emptytruckdelivery");
            tutorials.SetActive(true);

            var manager = SingletonFindableMonobehavior<TutorialManager>.Instance;
            Completed(crates).AddListener(() => manager.StartTutorial("shelves"));
            Completed(shelves).AddListener(() => manager.StartTutorial("restocking"));
            Completed(restocking).AddListener(() =>
            {
                truck.TutorialEnd();
                GlobalDataManager.Instance.Blackboard.SetValue(Assets.ShopRestockedKey, true);
                manager.StartTutorial("talking");
            });

            var intro = Go("GuyIntroCutscene", truck.transform);
            intro.SetActive(false);
            intro.AddComponent<DialogueTrigger>().SetField("openOnEnable", true).SetField("program", Assets.GuyDelivery)
                .SetField("npcName", Assets.Guy.npcName);
            Go("TruckDriverSpeaker", truck.transform).AddComponent<NPC>().SetField("npcSettings", Assets.Guy);
            truck.SetField("cratesTutorial", crates).SetField("shelvesTutorial", shelves).SetField("GuyIntroCutscene", intro);
            truck.tutorialCratesOrder = new OrderManager.Order { Batches = { new OrderManager.Batch(Assets.Apples, 20), new OrderManager.Batch(Assets.Soda, 20) } };
            truck.tutorialShelvesOrder = new OrderManager.Order { PlaceableBatches = { new OrderManager.PlaceableBatch(Assets.ShelfItem, 1) } };
        }

        static UnityEvent Completed(Tutorial tutorial) => (UnityEvent)tutorial.GetField("tutorialCompleted");

        /// <summary>A key glyph, hidden until its tutorial shows it.</summary>
        static GamepadGlyph Glyph(string name, Transform parent = null, float x = 0, float y = 0)
        {
            var glyph = SpriteObject(name, parent, x, y).gameObject;
            glyph.SetActive(false);
            return glyph.AddComponent<GamepadGlyph>().SetField("keyboardIcon", Art(name)).SetField("gamepadChangedEvent", Assets.Get<GamepadGameEvent>("GamepadChanged"));
        }

        /// <summary>A key glyph on the HUD, shown with the prompt it belongs to.</summary>
        static GamepadGlyph UiGlyph(string name, Transform parent)
            => UiImage(name, parent).gameObject.AddComponent<GamepadGlyph>().SetField("keyboardIcon", Art(name))
                .SetField("gamepadChangedEvent", Assets.Get<GamepadGameEvent>("GamepadChanged"));

        /// <summary>Grace, who runs the shop's back room: talked to with Interact.</summary>
        static NPC BuildGrace(float x, float y)
        {
            var npc = SpeakingNpc("Grace", Assets.Grace, x, y);
            var root = npc.gameObject;
            root.AddComponent<NPCDialogue>().SetField("dialogueSettings", Assets.GraceDialogue).SetField("npc", npc);
            root.AddComponent<NPCInteraction>().SetField("interactionText", new LocalizedString("Quests", "Talk"));
            root.SetActive(true);
            return npc;
        }

        /// <summary>An NPC's root, inactive for the caller to finish: pointed at on the interactive layer, drawn by its
        /// sprite, a speaker of the scripts.</summary>
        static NPC SpeakingNpc(string name, NPCSettings settings, float x, float y)
        {
            var root = Go(name + "NPC", null, x, y);
            root.SetActive(false);
            root.layer = StaticVariables.Layers.Interactive;
            root.AddComponent<BoxCollider2D>().size = new Vector2(0.8f, 1.2f);
            var sprite = SpriteObject(name, root.transform);
            var gfx = sprite.gameObject.AddComponent<HumanCommonGFX>().SetField("animator", sprite.gameObject.AddComponent<Animator>())
                .SetField("spriteRenderer", sprite);
            return root.AddComponent<NPC>().SetField("npcSettings", settings).SetField("humanCommonGfx", gfx).SetField("parentGO", root)
                .SetField("npcsInSceneCollection", Assets.Get<NPCCollection>("NPCsInScene"));
        }
    }
}
