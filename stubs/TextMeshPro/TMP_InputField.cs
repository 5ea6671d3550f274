// Stand-in for TextMeshPro's input field (not available here): holds its text, filtered by the character validation
// and limit as typed text would be, and raises its events; no keyboard typing reaches it.
using System;
using System.Text;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace TMPro
{
    public class TMP_InputField : Selectable, ISubmitHandler
    {
        public enum CharacterValidation { None, Digit, Integer, Decimal, Alphanumeric, Name, Regex, EmailAddress, CustomValidator }

        [Serializable] public class OnChangeEvent : UnityEvent<string> { }
        [Serializable] public class SubmitEvent : UnityEvent<string> { }

        [SerializeField] protected TMP_Text m_TextComponent;
        [SerializeField] protected string m_Text = "";
        [SerializeField] CharacterValidation m_CharacterValidation;
        [SerializeField] int m_CharacterLimit;
        [SerializeField] OnChangeEvent m_OnValueChanged = new();
        [SerializeField] SubmitEvent m_OnEndEdit = new();
        [SerializeField] SubmitEvent m_OnSubmit = new();

        public TMP_Text textComponent { get => m_TextComponent; set => m_TextComponent = value; }
        public string text { get => m_Text; set => SetText(value, true); }
        public CharacterValidation characterValidation { get => m_CharacterValidation; set => m_CharacterValidation = value; }
        public int characterLimit { get => m_CharacterLimit; set { m_CharacterLimit = Math.Max(0, value); SetText(m_Text, true); } }
        public OnChangeEvent onValueChanged { get => m_OnValueChanged; set => m_OnValueChanged = value; }
        public SubmitEvent onEndEdit { get => m_OnEndEdit; set => m_OnEndEdit = value; }
        public SubmitEvent onSubmit { get => m_OnSubmit; set => m_OnSubmit = value; }
        public bool isFocused { get; private set; }

        public void SetTextWithoutNotify(string value) => SetText(value, false);

        void SetText(string value, bool notify)
        {
            value ??= "";
            var sb = new StringBuilder();
            foreach (char ch in value)
            {
                if (m_CharacterLimit > 0 && sb.Length >= m_CharacterLimit) break;
                char c = Validate(sb, ch);
                if (c != '\0') sb.Append(c);
            }
            string filtered = sb.ToString();
            if (filtered == m_Text) return;
            m_Text = filtered;
            if (m_TextComponent != null) m_TextComponent.text = filtered;
            if (notify) m_OnValueChanged.Invoke(filtered);
        }

        // The character accepted at the end of sb, or '\0' to drop it.
        char Validate(StringBuilder sb, char c)
        {
            int pos = sb.Length;
            char prev = pos > 0 ? sb[pos - 1] : '\0';
            string s = sb.ToString();
            switch (m_CharacterValidation)
            {
                case CharacterValidation.Digit:
                    return char.IsDigit(c) ? c : '\0';
                case CharacterValidation.Integer:
                    return char.IsDigit(c) || (c == '-' && pos == 0) ? c : '\0';
                case CharacterValidation.Decimal:
                    return char.IsDigit(c) || (c == '-' && pos == 0) || ((c == '.' || c == ',') && s.IndexOfAny(new[] { '.', ',' }) < 0) ? c : '\0';
                case CharacterValidation.Alphanumeric:
                    return c is >= 'a' and <= 'z' or >= 'A' and <= 'Z' or >= '0' and <= '9' ? c : '\0';
                case CharacterValidation.Name:
                    if (char.IsLetter(c))
                        return pos == 0 || prev == ' ' ? char.ToUpperInvariant(c) : prev == '\'' ? c : char.ToLowerInvariant(c);
                    if (c == '\'') return pos > 0 && prev != ' ' && prev != '\'' && !s.Contains('\'') ? c : '\0';
                    if (c == ' ') return pos > 0 && prev != ' ' && prev != '\'' ? c : '\0';
                    return '\0';
                case CharacterValidation.EmailAddress:
                    if (char.IsLetterOrDigit(c) && c < 128) return c;
                    if (c == '@') return s.Contains('@') ? '\0' : c;
                    if (c == '.') return pos > 0 && prev != '.' && prev != '@' ? c : '\0';
                    return "!#$%&'*+-/=?^_`{|}~".IndexOf(c) >= 0 ? c : '\0';
                default:
                    return c;
            }
        }

        public void ActivateInputField()
        {
            // Focus is set at once, with no check that the field is active and interactable.
            // TextMeshPro's field makes those checks, only requests activation and becomes focused
            // on its next update.
            isFocused = true;
            Select();
        }

        /// <summary>Submit (Enter) ends the edit of a focused field with onSubmit, else focuses it.</summary>
        public virtual void OnSubmit(BaseEventData eventData)
        {
            if (!IsActive() || !IsInteractable()) return;
            if (!isFocused) { ActivateInputField(); return; }
            m_OnSubmit.Invoke(m_Text);
            DeactivateInputField();
        }

        public void DeactivateInputField()
        {
            if (!isFocused) return;
            isFocused = false;
            m_OnEndEdit.Invoke(m_Text);
        }
    }
}
