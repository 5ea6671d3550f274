/*
 * Stores the chosen colour index for six character parts in a serializable CharacterVFXData, and
 * shows each part by writing its palette colour into that part's material under _DisplayColor.
 * Palettes and indices are linked only by the part-name strings matched in GetSelected and
 * SetSelected. NextColor finds the palette by name, advances its index with wrap-around and
 * repaints it. Start repaints every palette once from the values already in vfxData.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>The colour chosen for each part of the player character (indices into the part's palette).</summary>
    [Serializable]
    public class CharacterVFXData
    {
        public int bodyColorSelected;
        public int faceColorSelected;
        public int hairColorSelected;
        public int upperBodyColorSelected;
        public int lowerBodyColorSelected;
        public int shoesColorSelected;
    }

    /// <summary>
    /// The character creator's colours: each body part has a palette and a material whose display colour shows the
    /// colour chosen. The creator's buttons step through the palettes.
    /// </summary>
    public class CharacterVFXManager : MonoBehaviour
    {
        public const string DisplayColorProperty = "_DisplayColor";

        [Serializable]
        public class BodyPartPalette
        {
            [Tooltip("Frame, Face, Hair, Upper Body, Lower Body or Shoes.")]
            public string bodyPart;
            public Material displayMaterial;
            public List<Color> colors = new List<Color>();
        }

        public CharacterVFXData vfxData = new CharacterVFXData();
        [SerializeField] private List<BodyPartPalette> palettes = new List<BodyPartPalette>();

        private void Start()
        {
            ApplyAll();
        }

        public void NextColor(string bodyPart) => StepColor(bodyPart, 1);

        public void ApplyAll()
        {
            foreach (var palette in palettes)
            {
                Apply(palette);
            }
        }

        private void StepColor(string bodyPart, int step)
        {
            BodyPartPalette palette = palettes.Find(p => p.bodyPart == bodyPart);
            if (palette == null || palette.colors.Count == 0)
            {
                Debug.LogWarning($"[{nameof(CharacterVFXManager)}] No colours for body part {bodyPart}.");
                return;
            }

            int count = palette.colors.Count;
            // The double modulo keeps the index in 0..count-1 even for a negative step, because C#
            // % can return a negative value. With 4 colours, index 0 and step -1 give ((-1 % 4) +
            // 4) % 4 = 3. Index 3 and step 1 give (4 % 4 + 4) % 4 = 0.
            SetSelected(bodyPart, ((GetSelected(bodyPart) + step) % count + count) % count);
            Apply(palette);
        }

        private void Apply(BodyPartPalette palette)
        {
            if (!palette.displayMaterial || palette.colors.Count == 0) return;
            // Clamping covers a stored index that no longer fits the palette without changing the
            // stored value. For example, a stored 7 with three colours shows colour 2.
            int index = Mathf.Clamp(GetSelected(palette.bodyPart), 0, palette.colors.Count - 1);
            palette.displayMaterial.SetColor(DisplayColorProperty, palette.colors[index]);
        }

        private int GetSelected(string bodyPart)
        {
            switch (bodyPart)
            {
                case "Frame": return vfxData.bodyColorSelected;
                case "Face": return vfxData.faceColorSelected;
                case "Hair": return vfxData.hairColorSelected;
                case "Upper Body": return vfxData.upperBodyColorSelected;
                case "Lower Body": return vfxData.lowerBodyColorSelected;
                case "Shoes": return vfxData.shoesColorSelected;
                // Names are compared exactly, case included. A part name outside these six reads
                // as 0, and SetSelected ignores it, so such a palette always shows its first
                // colour.
                default: return 0;
            }
        }

        private void SetSelected(string bodyPart, int index)
        {
            switch (bodyPart)
            {
                case "Frame": vfxData.bodyColorSelected = index; break;
                case "Face": vfxData.faceColorSelected = index; break;
                case "Hair": vfxData.hairColorSelected = index; break;
                case "Upper Body": vfxData.upperBodyColorSelected = index; break;
                case "Lower Body": vfxData.lowerBodyColorSelected = index; break;
                case "Shoes": vfxData.shoesColorSelected = index; break;
            }
        }
    }
}
