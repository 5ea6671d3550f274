/*
 * Draws an on-focus highlight for an interactable sprite by swapping outline materials on its
 * sprite renderers and layering unparented copies over it: a copy of the first sprite and, when
 * the object carries a shelf holding an item, copies of that item's sprite and quantity text.
 * UpdateColor is the entry point: its first call builds the copies and loads the near and far
 * outline materials, and later calls pick a material from focus and distance and pass visibility
 * to ToggleHighlight. ToggleHighlight dereferences the copies, so UpdateColor must have run once
 * before it is called directly. OnDestroy removes the copies because they are not children of this
 * object.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Quatabex.UI
{
    public class InteractableDefaultGfx : MonoBehaviour
    {
        /// <summary>
        /// Element 0 is the source of the start material and the highlight copy, so the array must
        /// not be empty when Awake runs; the other renderers only get material swaps.
        /// </summary>
        [SerializeField]
        private SpriteRenderer[] spriteRenderers;
        /// <summary>
        /// Material restored when unfocused; captured from the first renderer in Awake and
        /// replaceable through ChangeMaterial.
        /// </summary>
        private Material startMat;
        private Material activeOutlineMat;
        private Material farOutlineMat;
        
        /// <summary>
        /// Half-alpha white tint for the shown copies; highlightOffColor hides them through zero
        /// alpha while they stay active.
        /// </summary>
        Color highlightColor = new Color(1f, 1f, 1f, 0.5f); // 조명 강화 모드
        Color highlightOffColor = new Color(1f, 1f, 1f, 0.0f);  // 조명 강화 모드 off

        /// <summary>
        /// False until the first UpdateColor finishes, which gates the one-time creation of copies
        /// and loading of materials.
        /// </summary>
        private bool matsFound;
        
        GameObject highlightSpriteObject;
        SpriteRenderer highlightRenderer;
        
        GameObject highlightWareObject;
        SpriteRenderer highlightWareRenderer;
        
        GameObject highlightWareTMPObject;
        GameObject TMPReferenceObject;
        TextMeshPro quantityText;

        /// <summary>
        /// Looked up on this object in CreateHighlightObject; null until then, or when the
        /// component is absent.
        /// </summary>
        Quatabex.Core.Shelf shelf;
        Quatabex.Core.CratePlaceable crate;
        
        void Awake()
        {
            startMat = spriteRenderers[0].material;
        }

        public void UpdateColor(bool isFocused, bool isPlayerNearby)
        {
            if (!matsFound)
            {
                if (spriteRenderers.Length >=1) {
                    CreateHighlightObject(spriteRenderers[0]);
                }

                activeOutlineMat = Resources.Load<Material>("PixelOutlineNear");
                farOutlineMat = Resources.Load<Material>("PixelOutlineFar");
            }
            else if (highlightWareObject == null && shelf != null && shelf.EntityItem != null && !(crate != null && crate.inTruck))
            {
                // Reached when the shelf gained an item after the copies were built without a ware
                // copy. Rebuilding the sprite copy lets CreateHighlightObject also make the ware
                // and text copies. Once a ware copy exists this branch no longer runs, so later
                // item changes only update sprite and text in ToggleHighlight.
                Destroy(highlightSpriteObject);
                CreateHighlightObject(spriteRenderers[0]);
            }

            // While the player cannot move, the object is treated as unfocused, so the outline and
            // copies hide.
            if (isFocused && Quatabex.Core.PlayerController.Instance.canMove)
            {
                // Near outline when the player is close, far outline otherwise; a material that
                // failed to load is null, and UpdateSpriteRenderersColor then leaves the materials
                // unchanged.
                UpdateSpriteRenderersColor(isPlayerNearby ? activeOutlineMat : farOutlineMat);

                ToggleHighlight(true);
            }
            else
            {
                UpdateSpriteRenderersColor(startMat);

                ToggleHighlight(false);
            }

            matsFound = true;
        }

        public void UpdateSpriteRenderersColor(Material mat)
        {
            if (spriteRenderers == null || mat == null)
                return;

            for (int i = 0; i < spriteRenderers.Length; i++)
            {
                if (spriteRenderers[i] != null)
                    spriteRenderers[i].material = mat;
            }

            // The sprite copy takes the same material so its outline matches the original.
            if (highlightRenderer != null)
                highlightRenderer.material = mat;
        }
        
        private void CreateHighlightObject(SpriteRenderer sr)
        {
            // The copy is created at the scene root, not under this object, so it only follows the
            // source through the updates in ToggleHighlight.
            highlightSpriteObject = new GameObject("HighlightSprite");
            highlightSpriteObject.transform.position = sr.transform.position;
            highlightSpriteObject.transform.rotation = sr.transform.rotation;
            highlightSpriteObject.transform.localScale = sr.transform.localScale;
            highlightRenderer = highlightSpriteObject.AddComponent<SpriteRenderer>();
            highlightRenderer.sprite = sr.sprite;
            // Sorting orders 5, 6 and 7 stack the sprite copy below the ware copy, and the ware
            // copy below the quantity text.
            highlightRenderer.sortingOrder = 5;
            
            shelf = gameObject.GetComponent<Quatabex.Core.Shelf>();
            crate = gameObject.GetComponent<Quatabex.Core.CratePlaceable>();
            if (shelf != null)
            {
                if (shelf.EntityItem != null)
                {
                    // A crate in the truck gets only the sprite copy, with no ware or text copy.
                    if (crate != null && crate.inTruck)
                    {
                        return;
                    }

                    highlightWareObject = new GameObject("HighlightedWare");
                    highlightWareObject.transform.position = shelf.EntityItem.transform.position;
                    highlightWareObject.transform.rotation = shelf.EntityItem.transform.rotation;
                    highlightWareObject.transform.localScale = shelf.EntityItem.transform.localScale;
                    highlightWareRenderer = highlightWareObject.AddComponent<SpriteRenderer>();
                    highlightWareRenderer.sprite = shelf.EntityItem.GetComponent<SpriteRenderer>().sprite;
                    highlightWareRenderer.sortingOrder = 6;
                    
                    var quantityObject = shelf.EntityItem.GetComponent<EntityItemGfx>().textMeshPro;
                    
                    // UI 텍스트 참조
                    TMPReferenceObject = quantityObject.gameObject;
                    highlightWareTMPObject = GameObject.Instantiate(TMPReferenceObject);
                    highlightWareTMPObject.transform.position = quantityObject.transform.position;
                    highlightWareTMPObject.transform.rotation = quantityObject.transform.rotation;
                    // The clone sits at the scene root, so the source's world scale is used as its
                    // local scale to match its size on screen.
                    highlightWareTMPObject.transform.localScale = quantityObject.transform.lossyScale;
                    highlightWareTMPObject.transform.SetParent(null);
                    quantityText = highlightWareTMPObject.GetComponent<TextMeshPro>();

                    // 스타일 복사
                    quantityText.text = quantityObject.text;
                    quantityText.font = quantityObject.font;
                    quantityText.fontSize = quantityObject.fontSize;
                    quantityText.sortingOrder = 7;
                    quantityText.alignment = quantityObject.alignment;
                    quantityText.margin = quantityObject.margin;
                    
                    var originalVals = quantityObject.GetRenderedValues(false);
                    var textVals = quantityText.GetRenderedValues(false);
                    // Rescales so the copy renders at the source's size. For example, if the
                    // source text renders 2 units wide and the copy 4, scale.x is halved. The step
                    // is skipped when the copy renders zero width or height, which would divide by
                    // zero.
                    if (textVals.x > 0 && textVals.y > 0)
                    {
                        var scale = highlightWareTMPObject.transform.localScale;
                        scale.x *= originalVals.x / textVals.x;
                        scale.y *= originalVals.y / textVals.y;
                        highlightWareTMPObject.transform.localScale = scale;
                    }
                }
            }
        }

        public void ToggleHighlight(bool highlighted)
        {
            if (highlighted)
            {
                // Position, rotation and sprite are re-synced each time the highlight shows, since
                // the copies are not children of the source; scale is only copied at creation.
                highlightSpriteObject.transform.position = spriteRenderers[0].transform.position;
                highlightSpriteObject.transform.rotation = spriteRenderers[0].transform.rotation;
                highlightRenderer.sprite = spriteRenderers[0].sprite;
                highlightRenderer.color = highlightColor;
                
                
                if (highlightWareObject != null && shelf.EntityItem != null)
                {
                    highlightWareObject.transform.position = shelf.EntityItem.transform.position;
                    highlightWareObject.transform.rotation = shelf.EntityItem.transform.rotation;
                    highlightWareRenderer.sprite = shelf.EntityItem.GetComponent<SpriteRenderer>().sprite;
                    highlightWareRenderer.color = highlightColor;

                    if (highlightWareTMPObject != null && quantityText != null && TMPReferenceObject != null)
                    {
                        highlightWareTMPObject.transform.position = TMPReferenceObject.transform.position;
                        highlightWareTMPObject.transform.rotation = TMPReferenceObject.transform.rotation;
                        // Text is re-read from the item so a changed quantity shows; the text copy
                        // follows the source object's position but its scale is not redone.
                        quantityText.text = shelf.EntityItem.gameObject.GetComponent<EntityItemGfx>().textMeshPro.text;
                        quantityText.color = new Color(1f, 1f, 1f, 1f);
                    }
                }
            }
            else
            {
                // Hiding only zeroes alpha; the copies stay in the scene until OnDestroy.
                highlightRenderer.color = highlightOffColor;
                
                if (highlightWareObject != null && quantityText != null)
                {
                    highlightWareRenderer.color = highlightOffColor;
                    quantityText.color = highlightOffColor;
                }
            }
        }
        
        private void OnDestroy()
        {
            if (highlightSpriteObject != null)
            {
                // The ware and text copies are only ever created after the sprite copy, so its
                // presence gates their removal.
                Destroy(highlightSpriteObject);
                Destroy(highlightWareObject);
                Destroy(highlightWareTMPObject);
            }
        }

        public void ChangeMaterial(Material mat)
        {
            // Takes effect on the next unfocused UpdateColor; materials already applied are not
            // changed here.
            startMat = mat;
        }
    }
}
