/*
 * Controls one ware on the belt: it holds the item, its quantity and a label, switches its 2D
 * rigidbody simulation on and off, and swaps its sprite between a standard and a highlight
 * material. The highlight's shine is angled from the item's type and pulsed by a looping tween.
 * HideBarcode kills the sequence that ShowBarcode creates, and the physics toggles rely on Start
 * having cached the rigidbody.
 */
using DG.Tweening;
using Quatabex.Core;
using TMPro;
using UnityEngine;

namespace Quatabex.UI
{
    public class BeltWare : MonoBehaviour
    {
        public CommercialItem item;
        public TextMeshPro quantityTMP;
        public int quantity;
        private Rigidbody2D _rb;
        [SerializeField] private Material standardMat;
        [SerializeField] private Material highlightMat;
        [SerializeField] private SpriteRenderer sr;
        [SerializeField] private Texture barcodeSpriteTiltUp;
        [SerializeField] private Texture barcodeSpriteHorizontal;
        [SerializeField] private Texture barcodeSpriteTiltDown;
        [SerializeField] private Texture barcodeSpriteVertical;

        private Sequence highlightAni;

        void Start()
        {
            _rb = GetComponent<Rigidbody2D>();
        }

        public void ChangeMask(LayerMask mask)
        {
            sr.gameObject.layer = (int)mask;
        }

        public void ShowBarcode()
        {
            // Writes go to the referenced material asset itself, so every renderer sharing it sees
            // the glow and rotation values.
            highlightMat.SetFloat("_ShineGlow", 0);
            sr.material = highlightMat;

            // Together with the next line this nets the type angle minus 45 degrees; for example,
            // an angle of 90 gives -135, then 45 degrees, which is about 0.785 radians.
            var quarterRotations = CommercialItem.TypeToAngle(item.Type) - 180 - 45;

            var rotationInRadians = (quarterRotations + 180) * Mathf.Deg2Rad;

            highlightMat.SetFloat("_ShineRotate", rotationInRadians);

            highlightAni = DOTween.Sequence();
            // Each loop waits 2.5 s, ramps the glow to 1 over 0.3 s and back to 0 over 0.3 s; -1
            // loops until killed.
            highlightAni.PrependInterval(2.5f);
            highlightAni.Append(highlightMat.DOFloat(1, "_ShineGlow", 0.3f).SetEase(Ease.InOutCubic));
            highlightAni.Append(highlightMat.DOFloat(0, "_ShineGlow", 0.3f).SetEase(Ease.InOutCubic));
            highlightAni.SetLoops(-1);
        }

        public void HideBarcode()
        {
            sr.material = standardMat;
            highlightAni.Kill();
            highlightMat.SetFloat("_ShineGlow", 0);
        }

        public void DisablePhysics()
        {
            _rb.simulated = false;
        }
        public void EnablePhysics()
        {
            _rb.simulated = true;
        }

    }
}
