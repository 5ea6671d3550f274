/*
 * Checks that the culling manager switches 2D colliders off and on by their distance from the
 * camera. The first three tests build a small scene of a main camera, tagged colliders and a
 * CullingManager. They then step the engine loop and read each collider's enabled flag. The
 * moving-tag list decides whose bounds are refreshed after the start. The last test calls
 * CullableObject2D.Init directly to inspect the bounds it records.
 */
using System.Collections.Generic;
using Quatabex.Utility;
using UnityEngine;
using Xunit;

namespace Quatabex.Tests
{
    public class CullingTests : EngineTest
    {
        /// <summary>
        /// The collider placed off screen, shared by the tests that go through BuildScene.
        /// </summary>
        BoxCollider2D _far;
        Camera _camera;

        /// <summary>
        /// Tags passed here go into the manager's cullableMovingTags list; with none, the second
        /// test shows bounds are kept from the start.
        /// </summary>
        void BuildScene(params string[] movingTags)
        {
            EngineLoop.Build(() =>
            {
                _camera = new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
                // Forty units along x puts this collider well outside the view of the camera left
                // at the origin.
                _far = new GameObject("Far") { tag = "Customer" }.AddComponent<BoxCollider2D>();
                _far.transform.position = new Vector3(40, 0, 0);
                new GameObject("Culling").AddComponent<CullingManager>().SetField("cullableMovingTags", new List<string>(movingTags));
            });
        }

        [Fact]
        public void OffScreenCollider_IsSwitchedOffAndBackOnWhenTheCameraComes()
        {
            BuildScene();
            // Made after the build step, at the origin, so it stays within view.
            var near = new GameObject("Near").AddComponent<BoxCollider2D>();
            EngineLoop.Frame();
            Assert.False(_far.enabled);
            Assert.True(near.enabled);

            // Two units short of the far collider; the 0.6 seconds that follow give the manager
            // time to switch it back on.
            _camera.transform.position = new Vector3(38, 0, -10);
            EngineLoop.Run(0.6f);
            Assert.True(_far.enabled);
        }

        [Fact]
        public void OnlyMovingTagsGetFreshBounds()
        {
            BuildScene();
            // Moved after the build, so only a refresh of its bounds can bring it back into view.
            _far.transform.position = Vector3.zero;
            EngineLoop.Run(1f);
            Assert.False(_far.enabled);

            EngineLoop.Reset();
            // The same scene with "Customer" listed as moving, so the moved collider's fresh
            // bounds sit at the origin and it is switched back on.
            BuildScene("Customer");
            _far.transform.position = Vector3.zero;
            EngineLoop.Run(1f);
            Assert.True(_far.enabled);
        }

        [Fact]
        public void PlayerAndExcludedObjects_AreNeverCulled()
        {
            BoxCollider2D player = null, car = null;
            EngineLoop.Build(() =>
            {
                new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
                player = new GameObject("Player") { tag = "Player" }.AddComponent<BoxCollider2D>();
                car = new GameObject("Car") { tag = "Car" }.AddComponent<BoxCollider2D>();
                // Both sit sixty units out, far past the view, so only their tags keep them on.
                player.transform.position = car.transform.position = new Vector3(60, 0, 0);
                new GameObject("Culling").AddComponent<CullingManager>();
            });
            EngineLoop.Frame();
            Assert.True(player.enabled);
            Assert.True(car.enabled);
            // An excluded tag gets no CullableObject2D at all.
            Assert.Null(car.GetComponent<CullableObject2D>());
        }

        [Fact]
        public void CircleBounds_UseTheLargerScaleAxis()
        {
            var circle = new GameObject("Circle").AddComponent<CircleCollider2D>();
            circle.radius = 1f;
            // A radius of 1 scaled by the larger of 2 and 3 gives extents of 3 on both axes, with
            // z left at 0.
            circle.transform.localScale = new Vector3(2, 3, 1);
            circle.transform.position = new Vector3(5, 0, 0);
            var cullable = circle.gameObject.AddComponent<CullableObject2D>();
            // Called directly, with no engine loop, to read the bounds recorded at init.
            cullable.Init();
            Assert.Equal(new Vector3(3, 3, 0), cullable.initBounds[0].extents);
            Assert.Equal(new Vector3(5, 0, 0), cullable.initBounds[0].center);
        }
    }
}
