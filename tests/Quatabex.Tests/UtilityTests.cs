/*
 * Unit tests for the utility layer: the countdown timer, the binder blackboard, the static
 * message, challenge and guy buses, easing and range mapping, distances and looped ids, random
 * picking extensions, MonoBehaviour helpers, singleton base classes, the cursor asset and the
 * asset path helper. Classes that derive from EngineTest build scene objects with Make, advance
 * time with EngineLoop and search the captured log in Output. The other classes run without a
 * scene. The bus tests subscribe to static events and unsubscribe in finally, so their handlers do
 * not outlive the test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quatabex.Utility;
using UnityEngine;
using UnityEngine.AddressableAssets;
using Xunit;

namespace Quatabex.Tests
{
    public class TimerTests
    {
        [Fact]
        public void Tick_CountsDownToElapsed()
        {
            // After 1.5 s of a 2 s timer, 0.5 s is left and NormalizedTime is 1.5/2 = 0.75, the
            // elapsed fraction. The next tick of 1 s overshoots by 0.5 s, yet TimeLeft reads 0.
            var timer = new Timer(2f);
            timer.Tick(1.5f);
            Assert.False(timer.HasElapsed());
            Assert.Equal(0.75f, timer.NormalizedTime, 3);
            timer.Tick(1f);
            Assert.True(timer.HasElapsed());
            Assert.Equal(0f, timer.TimeLeft);
        }

        [Fact]
        public void CompleteThenReset_StartsFullAgain()
        {
            // Complete marks the timer elapsed at once, and Reset restores the full 3 s.
            var timer = new Timer(3f);
            timer.Complete();
            Assert.True(timer.HasElapsed());
            timer.Reset();
            Assert.False(timer.HasElapsed());
            Assert.Equal(3f, timer.TimeLeft);
        }

    }

    public class BlackboardTests : EngineTest
    {
        [Fact]
        public void BoundKey_ReadsAndWritesThroughTheVariable()
        {
            // Once bound, SetValue goes through the setter, GetValue goes through the getter, and
            // the key is left out of the unbound-values copy.
            var board = Make("Board").AddComponent<BinderBlackboard>();
            int hours = 7;
            board.BindKeyToVariable("Hours", () => hours, v => hours = (int)v);
            board.SetValue("Hours", 9);
            Assert.Equal(9, hours);
            Assert.Equal(9, board.GetValue("Hours"));
            Assert.DoesNotContain("Hours", board.GetUnboundValuesDictionaryClone().Keys);
        }

        [Fact]
        public void PlainKey_IsStoredAndRefusesALaterBinding()
        {
            var board = Make("Board").AddComponent<BinderBlackboard>();
            // A key that already holds a plain value refuses a later binding and logs a message,
            // so the stored 5 wins over the getter's 1.
            board.SetValue("Money", 5);
            board.BindKeyToVariable("Money", () => 1, _ => { });
            Assert.Equal(5, board.GetValue("Money"));
            Assert.Contains("already associated", Output.ToString());
        }

        [Fact]
        public void UnboundOrMissingKey_ReadsAsNullWithAnError()
        {
            var board = Make("Board").AddComponent<BinderBlackboard>();
            // After UnbindKey nothing is stored under the key either, so the read yields null and
            // logs the missing key.
            board.BindKeyToVariable("Minutes", () => 30, _ => { });
            board.UnbindKey("Minutes");
            Assert.Null(board.GetValue("Minutes"));
            Assert.Contains("Could not find value or getter for key: Minutes", Output.ToString());
        }

        [Fact]
        public void PopulateFromDictionary_NarrowsDoublesAndKeepsBindings()
        {
            var board = Make("Board").AddComponent<BinderBlackboard>();
            float bound = 0;
            // The setter casts to float, so the 2.5d double reaches it only because the board
            // narrows it first. ClearValues then drops the unbound "Name" but keeps the "Speed"
            // binding, and bound still holds 2.5.
            board.BindKeyToVariable("Speed", () => bound, v => bound = (float)v);
            board.PopulateFromDictionary(new Dictionary<string, object> { ["Speed"] = 2.5d, ["Name"] = "x" });
            board.ClearValues();
            Assert.Equal(2.5f, bound);
            Assert.False(board.ContainsKey("Name"));
            Assert.True(board.ContainsKey("Speed"));
        }
    }

    public class NotificationBusTests
    {
        [Fact]
        public void Messages_PostWithRisingIdsAndClear()
        {
            // The ids come from static counters shared across tests, so only their difference is
            // asserted.
            var posted = new List<(int id, string title, float duration)>();
            var cleared = new List<int>();
            Action<int, string, string, float> onPost = (id, title, _, duration) => posted.Add((id, title, duration));
            Action<int> onClear = cleared.Add;
            Messages.MessagePosted += onPost;
            Messages.MessageCleared += onClear;
            try
            {
                int first = Messages.PostMessage("Hello", "body", 3);
                // Posted without a duration, the message reports -1 as its duration.
                int second = Messages.PostMessage("Again", "body");
                Messages.ClearMessage(first);
                Assert.Equal(first + 1, second);
                Assert.Equal(new[] { (first, "Hello", 3f), (second, "Again", -1f) }, posted);
                Assert.Equal(new[] { first }, cleared);
            }
            finally
            {
                Messages.MessagePosted -= onPost;
                Messages.MessageCleared -= onClear;
            }
        }

        [Fact]
        public void ChallengesAndGuys_KeepTheirOwnCounters()
        {
            var guys = new List<(int, string, int)>();
            Action<int, string, int> onGuy = (id, text, amount) => guys.Add((id, text, amount));
            Guys.GuysPosted += onGuy;
            try
            {
                // Posting a guy between two challenges does not use up a challenge id, because
                // each bus counts on its own.
                int challenge = Challenges.PostChallenge("Sell 5", 20);
                int guy = Guys.PostGuy("Bob", 2);
                Assert.Equal(challenge + 1, Challenges.PostChallenge("Sell 6", 20));
                Assert.Equal(guy + 1, Guys.PostGuy("Ann", 1));
                Assert.Equal((guy, "Bob", 2), guys[0]);
            }
            finally { Guys.GuysPosted -= onGuy; }
        }
    }

    public class MathUtilityTests
    {
        [Fact]
        public void Ease_LooksUpEveryCurveAndHitsTheEnds()
        {
            // Every Easing.Type maps 0 to 0 and 1 to 1 within three decimals. InQuad gives 0.5² =
            // 0.25, InOutCubic passes through the midpoint, and InBack dips below zero early.
            foreach (Easing.Type type in Enum.GetValues(typeof(Easing.Type)))
            {
                Assert.Equal(0f, Easing.Ease(0f, type), 3);
                Assert.Equal(1f, Easing.Ease(1f, type), 3);
            }
            Assert.Equal(0.25f, Easing.Ease(0.5f, Easing.Type.InQuad), 5);
            Assert.Equal(0.5f, Easing.Ease(0.5f, Easing.Type.InOutCubic), 5);
            Assert.True(Easing.Ease(0.2f, Easing.Type.InBack) < 0f);
        }

        [Fact]
        public void NumMap_MapsAndClamps()
        {
            // With one bound, the value maps from 0..max onto 0..1 and is clamped: 5/10 = 0.5, and
            // 15 clamps to 1. Map(1, 2, 4) is below its minimum of 2 and gives 0. Map(4, (2,6),
            // 10) is (4−2)/4 × 10 = 5, and 9 clamps to 10. With an output range, 5 of 0..10 lands
            // at 150 in 100..200, and 50 clamps to 200.
            Assert.Equal(0.5f, Num.Map(5f, 10f));
            Assert.Equal(1f, Num.Map(15f, 10f));
            Assert.Equal(0f, Num.Map(1f, 2f, 4f));
            Assert.Equal(5f, Num.Map(4f, new Vector2(2, 6), 10f));
            Assert.Equal(10f, Num.Map(9f, new Vector2(2, 6), 10f));
            Assert.Equal(150f, Num.Map(5f, new Vector2(0, 10), new Vector2(100, 200)));
            Assert.Equal(200f, Num.Map(50f, new Vector2(0, 10), new Vector2(100, 200)));
        }

        [Fact]
        public void Distances_AndLoopedIds()
        {
            // The integer case is |1−4| + |2−0| = 5 and the float case is 1.5 + 2 = 3.5.
            // LoopedIdCounter(3) hands out 0 through 3 before wrapping, so its bound is inclusive.
            Assert.Equal(5, Distances.ManhattanDistance(new Vector2Int(1, 2), new Vector2Int(4, 0)));
            Assert.Equal(3.5f, Distances.ManhattanDistance(new Vector2(0, 0), new Vector2(-1.5f, 2f)));
            var ids = new LoopedIdCounter(3);
            Assert.Equal(new[] { 0, 1, 2, 3, 0 }, Enumerable.Range(0, 5).Select(_ => ids.GetNewId()));
        }
    }

    public class RandomPickTests
    {
        [Fact]
        public void Shuffle_KeepsEveryElement()
        {
            // Seed 4 makes the shuffle repeatable. Sorting proves nothing was lost or duplicated,
            // and NotEqual checks that this seed really changes the order.
            var array = Enumerable.Range(0, 20).ToArray();
            array.Shuffle(new System.Random(4));
            Assert.Equal(Enumerable.Range(0, 20), array.OrderBy(x => x));
            Assert.NotEqual(Enumerable.Range(0, 20), array);
        }

        [Fact]
        public void NoConsecutiveDuplicates_NeverRepeatsThePrevious()
        {
            var array = new[] { "a", "b", "c", "d" };
            var rng = new System.Random(1);
            int previous = -1;
            // Across 200 draws each index must differ from the previous one and must match the
            // returned value.
            for (int i = 0; i < 200; i++)
            {
                var (index, value) = array.RandomWithNoConsecutiveDuplicates(previous, rng);
                Assert.NotEqual(previous, index);
                Assert.Equal(array[index], value);
                previous = index;
            }
            // A one-element array must still return index 0 even though it equals the previous
            // index, and an empty array throws ArgumentException.
            Assert.Equal((0, "x"), new[] { "x" }.RandomWithNoConsecutiveDuplicates(0, rng));
            Assert.Throws<ArgumentException>(() => new string[0].RandomWithNoConsecutiveDuplicates(-1, rng));
        }

        [Fact]
        public void WeightedPick_NeverPicksZeroWeightsAndRefusesAllZero()
        {
            // The weights 1, 0 and 3 total 4, so "common" should come up about 3/4 × 400 = 300
            // times, and the range allows ±50. Assert.Throws needs the exact type, so all-zero
            // weights must throw plain Exception, while an empty sequence throws
            // ArgumentException.
            var items = new[] { ("rare", 1f), ("never", 0f), ("common", 3f) };
            var rng = new System.Random(2);
            var picks = Enumerable.Range(0, 400).Select(_ => items.RandomElementByWeight(i => i.Item2, rng).Item1).ToList();
            Assert.DoesNotContain("never", picks);
            Assert.InRange(picks.Count(p => p == "common"), 250, 350);
            Assert.Throws<Exception>(() => items.RandomElementByWeight(_ => 0f, rng));
            Assert.Throws<ArgumentException>(() => new (string, float)[0].RandomElementByWeight(i => i.Item2, rng));
        }

        [Fact]
        public void UniformPick_ReturnsAnElement()
        {
            var list = new List<int> { 3, 5, 7 };
            Assert.Contains(list.RandomElement(new System.Random(3)), list);
            // A null generator throws ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => list.RandomElement(null));
        }
    }

    public class MonobehaviorExtensionTests : EngineTest
    {
        [Fact]
        public void DelayedInvoke_RunsAfterScaledTimeAndNotWhenInactive()
        {
            // At 0.4 s the 0.5 s delay has not passed, and at 0.6 s in total the action has run
            // once. Deactivating the object before a 0.1 s delay stops that call even after 0.5 s.
            var go = Make("Caller", typeof(ToggleOtherGameObjects));
            var caller = go.GetComponent<ToggleOtherGameObjects>();
            int calls = 0;
            caller.Invoke(() => calls++, 0.5f);
            EngineLoop.Run(0.4f);
            Assert.Equal(0, calls);
            EngineLoop.Run(0.2f);
            Assert.Equal(1, calls);

            caller.Invoke(() => calls++, 0.1f);
            go.SetActive(false);
            EngineLoop.Run(0.5f);
            Assert.Equal(1, calls);
        }

        [Fact]
        public void GetRequiredComponent_LogsWhenMissing()
        {
            // A missing component yields null and logs its full type name.
            var go = Make("Thing", typeof(BoxCollider2D));
            Assert.NotNull(go.GetRequiredComponent<BoxCollider2D>());
            Assert.Null(go.GetRequiredComponent<Camera>());
            Assert.Contains("Expected to find component of type UnityEngine.Camera", Output.ToString());
        }
    }

    public class SingletonTests : EngineTest
    {
        /// <summary>
        /// Nesting these subclasses gives each its own type argument, so their instances are kept
        /// apart.
        /// </summary>
        public class Shop : SingletonFindableMonobehavior<Shop> { }

        public class GameSettings : SingletonScriptableObject<GameSettings> { public int volume; }

        [Fact]
        public void Findable_NoneThenTheScenesOne()
        {
            // With no Shop in the scene Instance is null, and it finds one as soon as one exists.
            Assert.Null(Shop.Instance);
            var shop = Make("Shop", typeof(Shop)).GetComponent<Shop>();
            Assert.Same(shop, Shop.Instance);
        }

        [Fact]
        public void Findable_SecondOneDestroysItsObject()
        {
            // After one frame the duplicate's GameObject is destroyed, so Unity's == null is true,
            // the first stays the instance and "Broken Singleton" is logged.
            var first = Make("Shop", typeof(Shop)).GetComponent<Shop>();
            var second = Make("Shop2", typeof(Shop));
            EngineLoop.Frame();
            Assert.True(second == null);
            Assert.Same(first, Shop.Instance);
            Assert.Contains("Broken Singleton", Output.ToString());
        }

        [Fact]
        public void Findable_DestroyedInstanceIsFoundAgain()
        {
            // After the first is destroyed and a frame runs, Instance finds the new Shop rather
            // than the stale one.
            var first = Make("Shop", typeof(Shop));
            Assert.NotNull(Shop.Instance);
            UnityEngine.Object.Destroy(first);
            EngineLoop.Frame();
            var second = Make("Shop2", typeof(Shop)).GetComponent<Shop>();
            Assert.Same(second, Shop.Instance);
        }

        [Fact]
        public void ScriptableSingleton_LoadsItsAddressOrLogs()
        {
            // With nothing registered at the address, Instance is null and the log names that
            // address. A later registration is then picked up, so the failed lookup is not kept.
            Assert.Null(GameSettings.Instance);
            Assert.Contains("SingletonSO/GameSettings", Output.ToString());
            var settings = ScriptableObject.CreateInstance<GameSettings>();
            Addressables.Register("SingletonSO/GameSettings", settings);
            Assert.Same(settings, GameSettings.Instance);
        }
    }

    public class CursorAndFileTests : EngineTest
    {
        [Fact]
        public void CursorAsset_SetsItsTextureAndHotspot()
        {
            var asset = ScriptableObject.CreateInstance<CursorAsset>();
            asset.texture2D = new Texture2D(32, 32);
            asset.hotspot = new Vector2(3, 4);
            // SetCursor applies both the texture and the hotspot.
            asset.SetCursor();
            Assert.Same(asset.texture2D, UnityEngine.Cursor.current);
            Assert.Equal(new Vector2(3, 4), UnityEngine.Cursor.hotspot);
        }

        [Fact]
        public void AssetRelativePath_InsideAndOutsideTheProject()
        {
            // A path under Application.dataPath is rewritten to start at "Assets", and a path
            // outside it throws ArgumentException.
            Assert.Equal("Assets/Art/a.png", FileUtility.AssetRelativePath(Application.dataPath + "/Art/a.png"));
            Assert.Throws<ArgumentException>(() => FileUtility.AssetRelativePath("/elsewhere/a.png"));
        }
    }
}
