using Quatabex.Core;
using TMPro;
using UnityEngine;

namespace Quatabex.Start
{
    /// <summary>
    /// The record-mode badge: the cheats toggle GlobalDataManager.inRecordMode (LeftCtrl+F1) but no game script shows
    /// it, so the start's HUD shows "REC" while it is on.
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
