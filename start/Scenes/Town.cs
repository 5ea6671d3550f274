using System.Collections.Generic;
using FMODUnity;
using Pathfinding;
using Quatabex.Core;
using ScriptableObjectArchitecture;
using UnityEngine;
using UnityEngine.Localization;
using static Quatabex.Start.SceneKit;
using Path = Quatabex.Core.Path;

namespace Quatabex.Start
{
    public static partial class Scenes
    {
        /// <summary>The town around the shop: the opening reminders, a car driving along the road (it stops for the
        /// player), a neighbour who walks to his bench every morning by his schedule, and the camper's door.</summary>
        static void BuildOutsideShopTown()
        {
            BuildAnnouncements();
            BuildRoad();
            BuildNeighbour(Go("Camper", null, -7, -2).transform);
            Doorway("CamperDoorway", -7, -2.9f, new Vector2(1f, 0.4f), PlayerCamper + "@CamperDoor");
        }

        /// <summary>The way out of the camper, where the day starts.</summary>
        static void BuildCamperExit() => Doorway("CamperExit", -2, -1.8f, new Vector2(1f, 0.4f), OutsideShop + "@Camper");

        /// <summary>Half an hour before opening, and at opening time, the shop reminds the player (in the levels where the
        /// clock runs).</summary>
        static void BuildAnnouncements()
        {
            Go("ClockBasedAnnouncements").AddComponent<ClockBasedAnnouncements>().SetField("shopSettings", Assets.ShopHours)
                .SetField("shopStatusVariable", Assets.Get<ShopStatusVariable>("ShopStatus"))
                .SetField("shopWillOpenRef", Said("WillOpen")).SetField("shopWillOpenBodyRef", Said("WillOpenBody"))
                .SetField("forgotToOpenShopRef", Said("ForgotToOpen")).SetField("forgotToOpenShopBodyRef", Said("ForgotToOpenBody"));
        }

        /// <summary>A car on the road in front of the shop, driving left and starting over at the despawner; its sensor
        /// stops it for the player. Cars keep their colliders when off-screen (the CullingManager leaves "Car" alone).</summary>
        static void BuildRoad()
        {
            SpriteObject("Road", null, 0, 1.5f);
            var car = SpriteObject("Car", null, 9, 1.5f).gameObject;
            car.tag = "Car";
            Trigger(car, new Vector2(2f, 1f));
            var body = car.AddComponent<Rigidbody2D>();
            body.bodyType = RigidbodyType2D.Kinematic;
            body.gravityScale = 0;
            StudioEventEmitter Sound(string name)
            {
                var emitter = car.AddComponent<StudioEventEmitter>();
                emitter.EventReference = Assets.Sound("Cars/" + name);
                return emitter;
            }
            var behaviour = car.AddComponent<DecorativeCarBehaviour>().SetField("startPosition", Go("CarStart", null, 9, 1.5f).transform)
                .SetField("drivingEventEmitter", Sound("Driving")).SetField("idleEventEmitter", Sound("Idle"))
                .SetField("startingEventEmitter", Sound("Starting")).SetField("hornEventEmitter", Sound("Horn"));
            var sensor = Go("CarSensor", car.transform, -2.2f, 0);
            sensor.tag = "Car";
            Trigger(sensor, new Vector2(1.5f, 1.2f));
            sensor.AddComponent<DecorativeCarSensor>().SetField("car", behaviour);

            var despawner = Go("CarDespawner", null, -11, 1.5f);
            despawner.tag = "CarDespawner";
            Trigger(despawner, new Vector2(1f, 2f));
            // Already handed to the culling (its bounds never taken): the despawner stays on while off-screen.
            despawner.AddComponent<Quatabex.Utility.CullableObject2D>();
        }

        /// <summary>Elmer, by his schedule: every morning from 7:00 he comes in from the west and sits on the bench; at
        /// 10:00 he turns to the camper, waits, says goodbye (Elmer.yarn), waves and walks off east; he is gone from 10:30.
        /// The 10:00 path starts at the bench, the point the schedule runner places him from when the level loads.</summary>
        static void BuildNeighbour(Transform camper)
        {
            var bench = SpriteObject("Bench", null, -4, -0.6f).transform;
            var entry = Go("ElmerArrives", null, -10, -1).transform;
            var exit = Go("ElmerLeaves", null, 10, -1).transform;
            var schedule = Go("ElmerSchedule").AddComponent<Schedule>();
            var wave = new EventSegment { method = new UnityEngine.Events.UnityEvent() };
            schedule.paths = new List<Path>
            {
                new()
                {
                    startH = 7, hasEntry = true, looping = true,
                    segments = new List<Segment>
                    {
                        new EnterSceneSegment { levelEntry = entry }, new MoveToSegment(bench),
                        new FaceAndWaitSegment { direction = FaceAndWaitSegment.Direction.Down, duration = 30 },
                    },
                },
                new()
                {
                    startH = 10, hasExit = true,
                    segments = new List<Segment>
                    {
                        new MoveToSegment(bench), new FaceAtSegment { transformTarget = camper }, new WaitSegment { duration = 2 },
                        new TalkSegment { yarnProgram = Assets.Yarn("Elmer") }, wave, new MoveToSegment(exit), new LeaveSceneSegment { h = 10, m = 30 },
                    },
                },
            };
            Go("ScheduleStorage").AddComponent<ScheduleStorage>().SetField("elmerSchedules", new List<Schedule> { schedule });

            var root = Go("Elmer", null, -10, -1);
            var body = SpriteObject("ElmerSprite", root.transform).gameObject;
            var gfx = body.AddComponent<HumanCommonGFX>().SetField("animator", body.AddComponent<Animator>()).SetField("spriteRenderer", body.GetComponent<SpriteRenderer>());
            var emote = SpriteObject("Emote", body.transform, 0, 1.2f).gameObject;
            emote.SetActive(false);
            var npc = root.AddComponent<NPC>().SetField("npcSettings", Assets.Elmer).SetField("humanCommonGfx", gfx).SetField("parentGO", body)
                .SetField("npcsInSceneCollection", Assets.Get<NPCCollection>("NPCsInScene"))
                .SetField("emote", new NPCEmote().SetField("emoteRoot", emote).SetField("animator", emote.AddComponent<Animator>()));
            wave.method.AddListener(() => npc.Emote.StartAnimation("Wave"));
            var aiPath = root.AddComponent<AIPath>();
            var seeker = root.AddComponent<Seeker>();
            root.AddComponent<HumanController>().SetField("pathFollower", aiPath).SetField("gfx", gfx).SetField("seeker", seeker);
            root.AddComponent<NPCWorldMover>().SetField("aiPath", aiPath).SetField("npc", npc);
            root.AddComponent<SegmentExecuter>();
            root.AddComponent<ScheduleRunner>();
        }
    }
}
