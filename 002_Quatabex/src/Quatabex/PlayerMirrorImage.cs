/*
 * Drives a reflected copy of the player every frame. It copies each body-part animator's
 * controller and movement parameters with the vertical direction flipped. It places the copy
 * reflected across a horizontal line through this object's position, and fades the copy as the
 * player moves away. The six mirror animators and sprite renderers are paired with the player's by
 * body part, and Update runs these steps in this fixed order.
 */
using UnityEngine;

namespace Quatabex
{
    public class PlayerMirrorImage : MonoBehaviour
    {
        [Header("Mirror Image Animators")]
        [SerializeField] private Transform mirrorImageTransform;
        [SerializeField] private Animator animBody;
        [SerializeField] private Animator animHair;
        [SerializeField] private Animator animFace;
        [SerializeField] private Animator animUpperBody;
        [SerializeField] private Animator animLowerBody;
        [SerializeField] private Animator animShoes;

        [Space(10), Header("Transparency Settings")]
        [SerializeField] private float maxTransparencyDistance = 5f;
        [SerializeField] private float minAlpha = 0.2f;
        [SerializeField] private float maxAlpha = 1f;

        [Space(10), Header("Reference Animators")]
        [SerializeField] private Transform playerTransform;
        [SerializeField] private Animator playerBodyAnim;
        [SerializeField] private Animator playerHairAnim;
        [SerializeField] private Animator playerFaceAnim;
        [SerializeField] private Animator playerUpperBodyAnim;
        [SerializeField] private Animator playerLowerBodyAnim;
        [SerializeField] private Animator playerShoesAnim;

        [SerializeField] private SpriteRenderer mirrorImageRendererBody; // SpriteRenderer for Body
        [SerializeField] private SpriteRenderer mirrorImageRendererHair; // SpriteRenderer for Hair
        [SerializeField] private SpriteRenderer mirrorImageRendererFace; // SpriteRenderer for Face
        [SerializeField] private SpriteRenderer mirrorImageRendererUpperBody; // SpriteRenderer for Upper Body
        [SerializeField] private SpriteRenderer mirrorImageRendererLowerBody; // SpriteRenderer for Lower Body
        [SerializeField] private SpriteRenderer mirrorImageRendererShoes; // SpriteRenderer for Shoes

        private void Start()
        {
        }

        private void Update()
        {
            UpdateAnimators();
            UpdateMirrorImagePlacement();
            UpdateMirrorImageTransparency();
        }

        private void UpdateAnimators()
        {
            // The controller is compared before assignment so it is replaced only when the
            // player's changes, because assigning a controller resets the animator's state.
            if (animBody.runtimeAnimatorController != playerBodyAnim.runtimeAnimatorController)
            {
                animBody.runtimeAnimatorController = playerBodyAnim.runtimeAnimatorController;
            }

            if (animHair.runtimeAnimatorController != playerHairAnim.runtimeAnimatorController)
            {
                animHair.runtimeAnimatorController = playerHairAnim.runtimeAnimatorController;
            }

            if (animFace.runtimeAnimatorController != playerFaceAnim.runtimeAnimatorController)
            {
                animFace.runtimeAnimatorController = playerFaceAnim.runtimeAnimatorController;
            }

            if (animUpperBody.runtimeAnimatorController != playerUpperBodyAnim.runtimeAnimatorController)
            {
                animUpperBody.runtimeAnimatorController = playerUpperBodyAnim.runtimeAnimatorController;
            }

            if (animLowerBody.runtimeAnimatorController != playerLowerBodyAnim.runtimeAnimatorController)
            {
                animLowerBody.runtimeAnimatorController = playerLowerBodyAnim.runtimeAnimatorController;
            }

            if (animShoes.runtimeAnimatorController != playerShoesAnim.runtimeAnimatorController)
            {
                animShoes.runtimeAnimatorController = playerShoesAnim.runtimeAnimatorController;
            }

            // Parameters are copied after any controller swap, so they land on the current
            // controller.
            SetParameters(animBody, playerBodyAnim);
            SetParameters(animHair, playerHairAnim);
            SetParameters(animFace, playerFaceAnim);
            SetParameters(animUpperBody, playerUpperBodyAnim);
            SetParameters(animLowerBody, playerLowerBodyAnim);
            SetParameters(animShoes, playerShoesAnim);
        }

        /// <summary>
        /// Sets the necessary parameters on the animator that the player animator
        /// also has
        /// </summary>
        /// <param name="anim">animator to set parameters on</param>
        /// <param name="refAnim">animator with the parameters to reference</param>
        private void SetParameters(Animator anim, Animator refAnim)
        {
            // A missing mirror animator is skipped, which leaves that body part unanimated.
            if (anim != null)
            {
                float refMoveX = refAnim.GetFloat("MoveX");
                float refMoveY = refAnim.GetFloat("MoveY");
                // Vertical movement is inverted for the reflection, so reference (0, 1) becomes
                // (0, -1).
                refMoveY = -refMoveY;
                // For purely horizontal movement, where the original MoveY is within 0.01 of zero
                // and |MoveX| is above 0.1, MoveY is forced to 0.9. Reference (1, 0) therefore
                // gives the mirror (1, 0.9).
                if (Mathf.Abs(refAnim.GetFloat("MoveY")) < 0.01f && Mathf.Abs(refMoveX) > 0.1f)
                    refMoveY = 0.9f;
                
                anim.SetFloat("MoveX", refMoveX);
                anim.SetFloat("MoveY", refMoveY);
                anim.SetFloat("SpeedAnimationMultiplier", refAnim.GetFloat("SpeedAnimationMultiplier"));
                anim.SetBool("IsWalking", refAnim.GetBool("IsWalking"));
            }
        }

        private void UpdateMirrorImagePlacement()
        {
            // Subtracting twice the vertical offset reflects the player across the horizontal line
            // at this object's y, keeping x and z. A player at y 3 with this object at y 1 puts
            // the image at y -1.
            mirrorImageTransform.position = playerTransform.position - 2 * Vector3.Dot(playerTransform.position - transform.position, Vector3.up) * Vector3.up;
        }

        private void UpdateMirrorImageTransparency()
        {
            float distance = Vector3.Distance(playerTransform.position, transform.position);
            // Alpha falls linearly from maxAlpha at zero distance to minAlpha at
            // maxTransparencyDistance, using full 3D distance. With the defaults, a distance of
            // 2.5 gives 0.6, and anything past 5 stays at 0.2.
            float alpha = Mathf.Lerp(maxAlpha, minAlpha, distance / maxTransparencyDistance);

            // Clamp the alpha value between minAlpha and maxAlpha
            alpha = Mathf.Clamp(alpha, minAlpha, maxAlpha);

            UpdateSpriteRendererAlpha(mirrorImageRendererBody, alpha);
            UpdateSpriteRendererAlpha(mirrorImageRendererHair, alpha);
            UpdateSpriteRendererAlpha(mirrorImageRendererFace, alpha);
            UpdateSpriteRendererAlpha(mirrorImageRendererUpperBody, alpha);
            UpdateSpriteRendererAlpha(mirrorImageRendererLowerBody, alpha);
            UpdateSpriteRendererAlpha(mirrorImageRendererShoes, alpha);
        }

        private void UpdateSpriteRendererAlpha(SpriteRenderer renderer, float alpha)
        {
            // Only the alpha channel is changed, so the renderer's existing tint is kept; a null
            // renderer is ignored.
            if (renderer != null)
            {
                Color rendererColor = renderer.color;
                rendererColor.a = alpha;
                renderer.color = rendererColor;
            }
        }
    }
}
