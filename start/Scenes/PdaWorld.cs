/*
 * Builds the world around the shop in code: Vera and the mailbox, small graphs that log
 * object-carrying game events, and the camper's skin customizer. The mailbox button raises
 * ParcelArrived with "MarketingApp" only while the GlobalDataManager blackboard has no
 * "LastParcel" key. The mailbox graph registers for that event while enabled, stores the parcel in
 * $LastParcel, reads $DayCount, finds Vera, and then has her wave, lowers the flag, opens the
 * belonging and posts. Graph units are added to a FlowGraph and linked with ConnectToValid or
 * ConnectToAction.
 */
using Quatabex.Core;
using Quatabex.UI;
using Quatabex.Utility;
using Quatabex.VisualScripting;
using ScriptableObjectArchitecture;
using Unity.VisualScripting;
using UnityEngine;
using static Quatabex.Start.SceneKit;

namespace Quatabex.Start
{
    public static partial class Scenes
    {
        /// <summary>Outside the shop: Vera the postwoman, the mailbox with its visual script, the map's icon camera.
        /// MailboxButton raises the ParcelArrived event with the parcel waiting there (the PDA's marketing app), once.</summary>
        static void BuildMailbox(Transform switches)
        {
            var vera = Go("Vera", null, 4, -1);
            var veraNpc = Go("VeraNPC", vera.transform);
            SpriteObject("VeraSprite", veraNpc.transform);
            // The emote object starts hidden. Its NPCEmote is built with this object as root and
            // its own Animator, which the mailbox graph later uses for the "Wave" animation.
            var emote = SpriteObject("VeraEmote", veraNpc.transform, 0, 1).gameObject;
            emote.SetActive(false);
            veraNpc.AddComponent<NPC>().SetField("npcSettings", Assets.Vera)
                .SetField("emote", new NPCEmote().SetField("emoteRoot", emote).SetField("animator", emote.AddComponent<Animator>()));

            // The flag starts lowered. The graph's Start step raises it if no parcel was ever
            // received.
            var mailbox = SpriteObject("Mailbox", null, 3, 0).gameObject;
            var flag = SpriteObject("MailboxFlag", mailbox.transform, 0, 0.5f).gameObject;
            flag.SetActive(false);
            BuildMailboxGraph(mailbox.AddComponent<ScriptMachine>().graph, flag);
            // The button checks the key "LastParcel" on the GlobalDataManager's blackboard. When
            // the key is present, it only logs that the mailbox is empty.
            UiButton("MailboxButton", switches, () =>
            {
                if (!SingletonFindableMonobehavior<GlobalDataManager>.Instance.Blackboard.ContainsKey("LastParcel")) Assets.ParcelArrived.Raise("MarketingApp");
                else Debug.Log("[Mailbox] The mailbox is empty.");
            });

            // The icon camera starts inactive and is handed to MapIconEnabler.
            var iconCamera = Go("MapIconCamera");
            iconCamera.SetActive(false);
            Go("MapIcons").AddComponent<MapIconEnabler>().SetField("iconCameraGO", iconCamera);
        }

        /// <summary>The mailbox's graph. On start, the flag goes up while no parcel was ever received (global
        /// blackboard $LastParcel undefined). While the machine is enabled it listens to ParcelArrived: a parcel is
        /// written to $LastParcel, the day is read from $DayCount, Vera waves, the belonging inside is given and the
        /// delivery guys post.</summary>
        static void BuildMailboxGraph(FlowGraph graph, GameObject flag)
        {
            // The parcel listener is registered on OnEnable and unregistered on OnDisable.
            // ParcelArrived events raised while the machine is disabled are not received.
            var parcel = graph.Add(new StringGameEventUnit());
            parcel.EventIn.SetDefaultValue(Assets.ParcelArrived);
            graph.Add(new OnEnable()).trigger.ConnectToValid(parcel.RegisterIn);
            graph.Add(new OnDisable()).trigger.ConnectToValid(parcel.UnregisterIn);

            var received = graph.Add(new IsGlobalBlackboardVariableDefinedUnit());
            received.VariableNameIn.SetDefaultValue("$LastParcel");
            // On Start the graph tests whether $LastParcel is defined, and the flag is shown only
            // when it is not.
            graph.Add(new Unity.VisualScripting.Start()).trigger.ConnectToValid(received.Input);
            received.Output.ConnectToAction(flow => flag.SetActive(!flow.GetValue<bool>(received.Result)));

            var remember = graph.Add(new SetGlobalBlackboardVariableUnit());
            remember.VariableNameIn.SetDefaultValue("$LastParcel");
            remember.ValueIn.ConnectToValid(parcel.ArgsOut);
            var day = graph.Add(new GetGlobalBlackboardUnit());
            day.VariableNameIn.SetDefaultValue("$DayCount");
            var postwoman = graph.Add(new GetNpcUnit());
            postwoman.NpcNameIn.SetDefaultValue("Vera");
            // The player unit has no control input; its GameObject value is only read inside the
            // action for the log line.
            var player = graph.Add(new PlayerUnit());
            // Control flows from the event to storing the parcel, then reading $DayCount, then
            // finding Vera, then the action below. $LastParcel is written before anything else
            // runs.
            parcel.OnInvokedOut.ConnectToValid(remember.Input);
            remember.Output.ConnectToValid(day.Input);
            day.Output.ConnectToValid(postwoman.Input);
            postwoman.Output.ConnectToAction(flow =>
            {
                // The belonging is the event's string argument, e.g. "MarketingApp" when raised by
                // MailboxButton. The same string is looked up in the BelongingDatabase and passed
                // to Guys.PostGuy.
                string belonging = flow.GetValue<string>(parcel.ArgsOut);
                var npc = flow.GetValue<NPC>(postwoman.NpcOut);
                npc.Emote.StartAnimation("Wave");
                flag.SetActive(false);
                Debug.Log($"[Mailbox] {npc.NpcSettings.NpcNameLocalized} brought the {belonging} for "
                          + $"{flow.GetValue<GameObject>(player.GameObjectOut).name} on day {flow.GetValue<int>(day.IntResult)}.");
                SingletonFindableMonobehavior<BelongingUnlockUI>.Instance.Open(SingletonScriptableObject<BelongingDatabase>.Instance.GetBelonging(belonging));
                Guys.PostGuy(belonging, 1);
            });
        }

        /// <summary>The shop's graphs of the game's events that carry an object: a placeable placed, a customer leaving
        /// the shop, a poster hung. Each listens while its machine is enabled and logs the object it gets.</summary>
        static void BuildShopEventGraphs()
        {
            // Each call makes its own GameObject, named after the event plus "Graph", with a
            // machine that logs that event.
            EventLogGraph(new PlaceableGameEventUnit(), Assets.Get<PlaceableGameEvent>("PlaceablePlaced"));
            EventLogGraph(new CustomerGameEventUnit(), Assets.Get<CustomerGameEvent>("CustomerLeftShop"));
            EventLogGraph(new GameObjectGameEventUnit(), Assets.Get<GameObjectGameEvent>("WallablePlaced"));
        }

        /// <summary>
        /// TArgs is constrained to UnityEngine.Object, which lets the log line print the argument's
        /// name.
        /// </summary>
        static void EventLogGraph<TArgs, TEvent>(BaseGameEventUnit<TArgs, TEvent> unit, TEvent gameEvent)
            where TArgs : Object where TEvent : GameEventBase<TArgs>
        {
            var graph = Go(gameEvent.name + "Graph").AddComponent<ScriptMachine>().graph;
            graph.Add(unit).EventIn.SetDefaultValue(gameEvent);
            graph.Add(new OnEnable()).trigger.ConnectToValid(unit.RegisterIn);
            graph.Add(new OnDisable()).trigger.ConnectToValid(unit.UnregisterIn);
            unit.OnInvokedOut.ConnectToAction(flow => Debug.Log($"[{gameEvent.name}] {flow.GetValue<TArgs>(unit.ArgsOut).name}"));
        }

        /// <summary>The camper's wall and floor skins and the customizer that buys and applies them.</summary>
        static void BuildCamperSkins()
        {
            var canvas = UiCanvas("RoomCustomizer").transform;
            var customizer = canvas.gameObject.AddComponent<RoomCustomizerUI>().SetField("playerMoney", Assets.Get<IntVariable>("PlayerMoney"))
                .SetField("wallSettings", Assets.WallSkins).SetField("floorSettings", Assets.FloorSkins);
            // Each button is created inside the foreach body, so it captures its own skin and
            // selects that skin's stringID. Its label reads as the localized name followed by the
            // price in brackets.
            foreach (var skin in Assets.WallSkins)
            {
                var button = UiButton("Wall" + skin.stringID + "Button", canvas, () => customizer.SelectWall(skin.stringID));
                UiText("Label", button.transform, $"{skin.NameLocalized} ({skin.Price})");
            }
            foreach (var skin in Assets.FloorSkins)
            {
                var button = UiButton("Floor" + skin.stringID + "Button", canvas, () => customizer.SelectFloor(skin.stringID));
                UiText("Label", button.transform, $"{skin.NameLocalized} ({skin.Price})");
            }

            // Feature attaches a CustomizableFeature to a renderer. Its sprite set is looked up by
            // the renderer's name in the wall or floor skins, depending on the type.
            void Feature(SpriteRenderer renderer, CustomizableFeature.Type type)
            {
                var feature = renderer.gameObject.AddComponent<CustomizableFeature>().SetField("type", type).SetField("spriteRenderer", renderer)
                    .SetField("roomCostomizerUI", customizer);
                feature.featureSettings = Assets.SkinSprites(renderer.name,
                    type == CustomizableFeature.Type.Wall ? Assets.WallSkins : Assets.FloorSkins);
            }
            Feature(SpriteObject("CamperWall", null, 0, 2), CustomizableFeature.Type.Wall);
            // The wall is created here, but the floor is used only if a "CamperFloor" object
            // already exists; otherwise no floor feature is added.
            var floor = GameObject.Find("CamperFloor");
            if (floor) Feature(floor.GetComponent<SpriteRenderer>(), CustomizableFeature.Type.Floor);
        }
    }
}
