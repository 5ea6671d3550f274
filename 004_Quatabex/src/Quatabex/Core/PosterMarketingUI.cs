/*
 * Shows one poster's state. A locked poster gets notUnlockedSprite. An unlocked poster gets its
 * real sprite, plus a count and full color when PosterManager reports copies, or a transColor fade
 * when it reports none.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Quatabex.Utility;

namespace Quatabex.Core
{
    public class PosterMarketingUI : MonoBehaviour
    {
        [SerializeField] private string posterItemStringId;
        [SerializeField] private TextMeshProUGUI countTMP;
        [SerializeField] private Sprite notUnlockedSprite;
        [SerializeField] private Color transColor;
        [SerializeField] private Image image;

        /// <summary>
        /// Captured from the inspector values on the first Init, so Set can restore them after
        /// notUnlockedSprite or transColor has been shown.
        /// </summary>
        private Sprite _originalSprite;
        private Color _originalColor;

        private bool _isUnlocked;

        public int count;

        private void Init()
        {
            if (_originalSprite == null)
            {
                _originalSprite = image.sprite;
                _originalColor = image.color;
            }

            count = 0;

            // A poster missing from PostersUnlocked counts as locked.
            if (GlobalDataManager.Instance.PostersUnlocked.ContainsKey(posterItemStringId) && 
                GlobalDataManager.Instance.PostersUnlocked[posterItemStringId])
            {
                _isUnlocked = true;
            }
            else
            {
                _isUnlocked = false;
            }
        }
        
        public void Set()
        {
            Init();

            if (_isUnlocked)
            {
                image.sprite = _originalSprite;
                
                count = PosterManager.Instance.GetPosterCount(posterItemStringId);
                // For example, a count of 3 shows "x3" in the original color, while 0 leaves the
                // text empty and fades the image with transColor.
                if (count > 0)
                {
                    countTMP.text = "x" + count;
                    image.color = _originalColor;
                }
                else
                {
                    countTMP.text = "";
                    image.color = transColor;
                }
            }
            else
            {
                countTMP.text = "";
                image.sprite = notUnlockedSprite;
                image.color = transColor;
            }
        }
    }
}
