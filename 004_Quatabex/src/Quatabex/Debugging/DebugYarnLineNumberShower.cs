/*
 * Keeps the Yarn file name given to SetFile and writes it as "file:line" into a text element on
 * ShowLine. HideText clears and hides that element. Both do nothing when the text reference is
 * unassigned.
 */
using Quatabex.Utility;
using TMPro;
using UnityEngine;

namespace Quatabex.Debugging
{
    /// <summary>Debug builds: shows which Yarn file and line the dialogue is at, for bug reports.</summary>
    public class DebugYarnLineNumberShower : SingletonFindableMonobehavior<DebugYarnLineNumberShower>
    {
        [SerializeField] private TextMeshProUGUI lineNumberTmp;

        private string _fileName = string.Empty;

        public void SetFile(string fileName)
        {
            // A null name is stored as empty, so the shown text then starts with the colon.
            _fileName = fileName ?? string.Empty;
        }

        public void ShowLine(string lineNumber)
        {
            if (!lineNumberTmp) return;
            lineNumberTmp.gameObject.SetActive(true);
            lineNumberTmp.text = $"{_fileName}:{lineNumber}";
        }

        public void HideText()
        {
            if (!lineNumberTmp) return;
            lineNumberTmp.text = string.Empty;
            lineNumberTmp.gameObject.SetActive(false);
        }
    }
}
