/*
 * Mirrors a material's display color onto a UI swatch and labels it with the one-based index of
 * the color chosen for one body part. Start runs UpdateColor once, and it can be called again
 * whenever the material or selection changes. It reads the shader color property, hides the label
 * for nearly transparent colors, and picks the index field by matching the bodyPart string.
 */
using UnityEngine;
using Quatabex.Core;
using UnityEngine.UI;
using TMPro;

namespace Quatabex
{
    public class CharacterCreatorColorBackgroundSwapper : MonoBehaviour
    {
        [SerializeField] private Material referenceMat;
        [SerializeField] private Image image;
        [SerializeField] private string bodyPart;

        [SerializeField] private CharacterVFXManager vfxManager;
        [SerializeField] private TextMeshProUGUI tmpText;

        private void Awake()
        {
            // Replaces any manager assigned in the inspector with the first one found in the
            // scene.
            vfxManager = FindObjectOfType<CharacterVFXManager>();
        }

        private void Start()
        {
            UpdateColor();
        }

        public void UpdateColor()
        {
            var col = referenceMat.GetColor("_DisplayColor");
            image.color = col;

            // Alpha below 0.25 hides the number, so a color with alpha 0.2 shows a swatch with no
            // label.
            if (col.a < 0.25f)
                tmpText.enabled = false;
            else
                tmpText.enabled = true;

            // Strings outside these six cases leave the label text as it was. Indices are
            // zero-based, so a selection of 0 shows "1".
            switch (bodyPart)
            {
                case "Frame":
                    tmpText.text = (vfxManager.vfxData.bodyColorSelected + 1).ToString();
                    break;
                case "Face":
                    tmpText.text = (vfxManager.vfxData.faceColorSelected + 1).ToString();
                    break;
                case "Hair":
                    tmpText.text = (vfxManager.vfxData.hairColorSelected + 1).ToString();
                    break;
                case "Upper Body":
                    tmpText.text = (vfxManager.vfxData.upperBodyColorSelected + 1).ToString();
                    break;
                case "Lower Body":
                    tmpText.text = (vfxManager.vfxData.lowerBodyColorSelected + 1).ToString();
                    break;
                case "Shoes":
                    tmpText.text = (vfxManager.vfxData.shoesColorSelected + 1).ToString();
                    break;
            }
        }
    }
}
