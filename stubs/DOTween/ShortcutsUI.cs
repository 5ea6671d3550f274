// Stand-in for DOTween's UI and TextMeshPro shortcut extensions (not available here): Image, CanvasGroup, TMP_Text.
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class ShortcutExtensionsUI
    {
        public static Tweener DOFade(this Image image, float endValue, float duration)
            => DOTween.AlphaTo(() => image.color, c => image.color = c, endValue, duration, image);

        public static Tweener DOColor(this Image image, Color endValue, float duration)
            => DOTween.ColorTo(() => image.color, c => image.color = c, endValue, duration, image);

        public static Tweener DOFade(this CanvasGroup group, float endValue, float duration)
            => DOTween.FloatTo(() => group.alpha, a => group.alpha = a, endValue, duration, group);

        public static Tweener DOColor(this TMP_Text text, Color endValue, float duration)
            => DOTween.ColorTo(() => text.color, c => text.color = c, endValue, duration, text);
    }
}
