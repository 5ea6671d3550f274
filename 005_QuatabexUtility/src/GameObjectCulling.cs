using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Tilemaps;

namespace Quatabex.Utility
{
    /// <summary>
    /// This class is used to determine the bounds of a cullable object (that uses at least, a 2D Collider).
    /// The function CalculateColliderBounds is used to calculate the bounds of each collider of the cullable object.
    /// The bounds are calculated based on the type of collider (BoxCollider2D, CircleCollider2D, CapsuleCollider2D).
    /// </summary>
    public class CullableObject2D : MonoBehaviour
    {
        private Collider2D[] colliders;
        public Bounds[] initBounds;

        /// <summary>
        /// Must run before UpdateBounds or SetActiveState, which both use the collider array filled
        /// here.
        /// </summary>
        public void Init()
        {
            colliders = System.Array.FindAll(GetComponents<Collider2D>(), c => c.enabled);
            UpdateBounds();
        }

        public void UpdateBounds()
        {
            // initBounds[i] always pairs with colliders[i], and SetActiveState relies on that
            // index match.
            initBounds = new Bounds[colliders.Length];
            for (int i = 0; i < colliders.Length; i++)
            {
                initBounds[i] = CalculateColliderBounds(colliders[i]);
            }
        }

        /// <summary>
        /// Built from transform and shape fields, which stay readable whether or not the collider
        /// is enabled. Rotation is ignored, so boxes stay axis-aligned.
        /// </summary>
        private Bounds CalculateColliderBounds(Collider2D col)
        {
            Vector3 center = col.bounds.center;
            Vector3 extents = Vector3.zero;

            if (col is BoxCollider2D box)
            {
                // Size (2, 1) at scale (3, 3) gives extents (3, 1.5).
                Vector2 size = Vector2.Scale(box.size, transform.lossyScale);
                center = transform.TransformPoint(box.offset);
                extents = new Vector3(size.x / 2f, size.y / 2f, 0f);
            }
            else if (col is CircleCollider2D circle)
            {
                // Scaling by the larger axis keeps the box around the circle under uneven scale.
                float radius = circle.radius * Mathf.Max(transform.lossyScale.x, transform.lossyScale.y);
                center = transform.TransformPoint(circle.offset);
                extents = new Vector3(radius, radius, 0f);
            }
            else if (col is CapsuleCollider2D capsule)
            {
                Vector2 size = Vector2.Scale(capsule.size, transform.lossyScale);
                center = transform.TransformPoint(capsule.offset);
                extents = new Vector3(size.x / 2f, size.y / 2f, 0f);
            }

            // Other collider types keep zero extents, so only their center is tested. Bounds takes
            // the full size, hence extents × 2.
            return new Bounds(center, extents * 2f);
        }

        public void SetActiveState(int index, bool state)
        {
            colliders[index].enabled = state;
        }
    }

    /// <summary>
    /// This script is used to determine if the colliders of an object should be active or not based on the camera position that renders the game.
    /// It adds a CullableObject2D to all objects that have Box, Circle or Capsule 2D Colliders, and sets their contact capture layers and callback layers to the proper layer masks.
    /// Also, this script is used to calculate the bounds of the camera's viewport and determine if an object is within the bounds or not.
    /// It will be disabling the colliders that are out of the camera's viewport, and will be enabling the colliders that are within the camera's viewport.
    /// </summary>
    [DefaultExecutionOrder(-100)]
    public class CullingManager : MonoBehaviour
    {
        [Header("Layer Masks")]
        [SerializeField] private LayerMask contactLayerMask; 
        [SerializeField] private LayerMask callbackLayerMask;

        [Header("Settings")]
        public float checkInterval = 0.5f; 
        public float extraPadding = 0.2f;

        [Header("Moving Characters")]
        [SerializeField] private List<string> cullableMovingTags;

        private Camera mainCamera;
        private CullableObject2D[] allCullableObjects;
        private float timer;

        /// <summary>
        /// The execution order of −100 makes this Awake add and initialize CullableObject2D
        /// components before default-order scripts run their Awake.
        /// </summary>
        private void Awake()
        {
            mainCamera = Camera.main;

            // Inactive objects are included. The tracked list is fixed at the end of Awake, so
            // objects created later are never culled.
            Collider2D[] allColliders2D = FindObjectsOfType<Collider2D>(true);
            foreach (Collider2D col in allColliders2D)
            {
                // Objects that already have the component are skipped, so it is added at most once
                // per GameObject. Init then gathers that object's enabled colliders.
                if (col.GetComponent<CullableObject2D>() == null && col.enabled)
                {
                    if (col.GetComponent<BoxCollider2D>() || col.GetComponent<CircleCollider2D>() || col.GetComponent<CapsuleCollider2D>())
                    {
                        // Tilemap colliders and objects tagged CutSceneManager or Car keep their
                        // colliders untouched.
                        if (!col.GetComponent<TilemapCollider2D>() && !col.CompareTag("CutSceneManager") && !col.CompareTag("Car"))
                        {
                            col.gameObject.AddComponent<CullableObject2D>();
                            col.GetComponent<CullableObject2D>().Init();
                            col.contactCaptureLayers = this.contactLayerMask;
                            col.callbackLayers = this.callbackLayerMask;
                        }
                    }
                }
            }
            allCullableObjects = FindObjectsOfType<CullableObject2D>(true);
        }

        private void FixedUpdate()
        {
            // timer starts at 0, so the first check runs on the first physics step. With
            // checkInterval 0.5 and fixedDeltaTime 0.02, checks run every 25 steps.
            timer -= Time.fixedDeltaTime;
            if (timer <= 0f)
            {
                timer = checkInterval;
                PerformCullingCheck();
            }
        }

        /// <summary>
        /// This function is used to perform culling checks on all the cullable objects in the scene.
        /// It will be calculating the bounds of the camera's viewport and check if each collider is within the bounds.
        /// If the collider is within the bounds, it will be enabling the collider.
        /// If the collider is out of the bounds, it will be disabling the collider.
        /// </summary>
        private void PerformCullingCheck()
        {
            Vector3 camPos             = mainCamera.transform.position;
            float   padding            = extraPadding;
            // orthographicSize is half the view height, which assumes an orthographic camera. Size
            // 5 at aspect 16:9 with the default extraPadding 0.2 gives about 18.2 × 10.4.
            float   camExtent          = mainCamera.orthographicSize;
            float   camExtentWidth     = camExtent * 2f * mainCamera.aspect + padding * 2f;
            float   camExtentHeight    = camExtent * 2f + padding * 2f;
            // A depth of 100 centered at z 0 lets objects within ±50 on z intersect, whatever
            // their own depth.
            Bounds  cameraViewportBounds = new Bounds(new Vector3(camPos.x, camPos.y, 0f),new Vector3(camExtentWidth, camExtentHeight, 100f)); // Make an AABB representing the camera's viewport
            
            foreach (CullableObject2D coll2D in allCullableObjects)
            {
                // Destroyed objects compare equal to null and are skipped. Player-tagged colliders
                // are never switched off.
                if (coll2D == null || coll2D.CompareTag("Player"))
                {
                    continue;
                }

                // Only objects with these tags get fresh bounds. All others are tested against the
                // bounds taken at Init.
                for (int i = 0; i < cullableMovingTags.Count; i++)
                {
                    if (coll2D.CompareTag(cullableMovingTags[i]))
                    {
                        coll2D.UpdateBounds();
                    }
                }

                if (coll2D.initBounds == null || coll2D.initBounds.Length == 0)
                {
                    continue;
                }

                for (int i = 0; i < coll2D.initBounds.Length; i++)
                {
                    bool isIntersecting = cameraViewportBounds.Intersects(coll2D.initBounds[i]);
                    coll2D.SetActiveState(i, isIntersecting);
                }
            }
        }
    }
}
