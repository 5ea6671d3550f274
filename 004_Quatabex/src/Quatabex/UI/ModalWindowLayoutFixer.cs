/*
 * Runs in edit mode as well as play mode, and each frame turns the LayoutElement on only when the
 * header or content text is longer than characterWrapLimit characters.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Quatabex.UI
{
    [ExecuteInEditMode]
    public class ModalWindowLayoutFixer : MonoBehaviour
    {
        public TextMeshProUGUI headerField;
        public TextMeshProUGUI contentField;
        public LayoutElement layoutElement;
        public int characterWrapLimit;

        void Update()
        {
            if (headerField == null || contentField == null) return;

            int headerLength = headerField.text.Length;
            int contentLength = contentField.text.Length;

            layoutElement.enabled = headerLength > characterWrapLimit || contentLength > characterWrapLimit;
        }
    }
}
