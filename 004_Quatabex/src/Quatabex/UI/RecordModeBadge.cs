using Quatabex.Core;
using TMPro;
using UnityEngine;

namespace Quatabex.UI
{
    /// <summary>
    /// The record-mode badge: shows its text ("REC") while the cheats' record mode (GlobalDataManager.inRecordMode,
    /// LeftCtrl+F1) is on.
    /// </summary>
    public class RecordModeBadge : MonoBehaviour
    {
        private TMP_Text _text;

        private void Awake()
        {
            _text = GetComponent<TMP_Text>();
            LateUpdate();
        }

        private void LateUpdate() => _text.enabled = GlobalDataManager.inRecordMode;
    }
}
