// Stand-in for UnityEngine.UI.InputField (Unity UI): holds the text, validates it by content type and character
// limit, fires onValueChanged when it changes and onEndEdit when editing ends; shows it on the label Text. There is
// no on-screen keyboard: whoever drives input sets text.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class InputField : Selectable, IPointerClickHandler, ISubmitHandler
    {
        public enum ContentType { Standard, Autocorrected, IntegerNumber, DecimalNumber, Alphanumeric, Name, EmailAddress, Password, Pin, Custom }
        public enum InputType { Standard, AutoCorrect, Password }
        public enum CharacterValidation { None, Integer, Decimal, Alphanumeric, Name, EmailAddress }
        public enum LineType { SingleLine, MultiLineSubmit, MultiLineNewline }

        public delegate char OnValidateInput(string text, int charIndex, char addedChar);

        [Serializable]
        public class SubmitEvent : UnityEvent<string> { }

        [Serializable]
        public class OnChangeEvent : UnityEvent<string> { }

        const string EmailSpecialCharacters = "!#$%&'*+-/=?^_`{|}~";

        [SerializeField] string m_Text = string.Empty;
        [SerializeField] int m_CharacterLimit;
        [SerializeField] ContentType m_ContentType = ContentType.Standard;
        [SerializeField] InputType m_InputType = InputType.Standard;
        [SerializeField] CharacterValidation m_CharacterValidation = CharacterValidation.None;
        [SerializeField] LineType m_LineType = LineType.SingleLine;
        [SerializeField] Text m_TextComponent;
        [SerializeField] Graphic m_Placeholder;
        [SerializeField] SubmitEvent m_OnEndEdit = new SubmitEvent();
        [SerializeField] OnChangeEvent m_OnValueChanged = new OnChangeEvent();
        [NonSerialized] bool m_Focused;

        public OnValidateInput onValidateInput { get; set; }
        public SubmitEvent onEndEdit { get { return m_OnEndEdit; } set { m_OnEndEdit = value; } }
        public OnChangeEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }
        public Text textComponent { get { return m_TextComponent; } set { m_TextComponent = value; UpdateLabel(); } }
        public Graphic placeholder { get { return m_Placeholder; } set { m_Placeholder = value; UpdateLabel(); } }
        public bool isFocused { get { return m_Focused; } }
        public InputType inputType { get { return m_InputType; } set { m_InputType = value; } }
        public CharacterValidation characterValidation { get { return m_CharacterValidation; } set { m_CharacterValidation = value; } }
        public LineType lineType { get { return m_LineType; } set { m_LineType = value; } }
        public bool multiLine { get { return m_LineType != LineType.SingleLine; } }

        /// <summary>A positive limit cuts longer text and is kept by later edits; 0 means no limit.</summary>
        public int characterLimit
        {
            get { return m_CharacterLimit; }
            set
            {
                m_CharacterLimit = Math.Max(0, value);
                if (m_CharacterLimit > 0 && m_Text.Length > m_CharacterLimit) SetText(m_Text);
            }
        }

        /// <summary>Sets the validation, input type and line type that go with the content type.</summary>
        public ContentType contentType
        {
            get { return m_ContentType; }
            set
            {
                m_ContentType = value;
                switch (value)
                {
                    case ContentType.Standard: m_InputType = InputType.Standard; m_CharacterValidation = CharacterValidation.None; break;
                    case ContentType.Autocorrected: m_InputType = InputType.AutoCorrect; m_CharacterValidation = CharacterValidation.None; break;
                    case ContentType.IntegerNumber: Single(InputType.Standard, CharacterValidation.Integer); break;
                    case ContentType.DecimalNumber: Single(InputType.Standard, CharacterValidation.Decimal); break;
                    case ContentType.Alphanumeric: Single(InputType.Standard, CharacterValidation.Alphanumeric); break;
                    case ContentType.Name: Single(InputType.Standard, CharacterValidation.Name); break;
                    case ContentType.EmailAddress: Single(InputType.Standard, CharacterValidation.EmailAddress); break;
                    case ContentType.Password: Single(InputType.Password, CharacterValidation.None); break;
                    case ContentType.Pin: Single(InputType.Password, CharacterValidation.Integer); break;
                }
                UpdateLabel();
            }
        }

        void Single(InputType input, CharacterValidation validation)
        {
            m_LineType = LineType.SingleLine;
            m_InputType = input;
            m_CharacterValidation = validation;
        }

        /// <summary>Each character passes the validation (onValidateInput first, else the content type's); a change fires onValueChanged.</summary>
        public string text
        {
            get { return m_Text; }
            set { SetText(value); }
        }

        void SetText(string value)
        {
            value = (value ?? string.Empty).Replace("\0", string.Empty);
            if (m_LineType == LineType.SingleLine) value = value.Replace("\n", string.Empty).Replace("\t", string.Empty);
            string result;
            if (onValidateInput != null || m_CharacterValidation != CharacterValidation.None)
            {
                OnValidateInput validate = onValidateInput ?? Validate;
                result = string.Empty;
                foreach (char ch in value)
                {
                    if (m_CharacterLimit > 0 && result.Length >= m_CharacterLimit) break;
                    char c = validate(result, result.Length, ch);
                    if (c != '\0') result += c;
                }
            }
            else
            {
                result = m_CharacterLimit > 0 && value.Length > m_CharacterLimit ? value.Substring(0, m_CharacterLimit) : value;
            }
            if (result == m_Text) return;
            m_Text = result;
            UpdateLabel();
            m_OnValueChanged.Invoke(m_Text);
        }

        /// <summary>The character as the content type lets it in at pos, or '\0' when it is refused.</summary>
        protected char Validate(string text, int pos, char ch)
        {
            char prev = pos > 0 ? text[pos - 1] : '\0';
            switch (m_CharacterValidation)
            {
                case CharacterValidation.Integer:
                case CharacterValidation.Decimal:
                    if (ch >= '0' && ch <= '9') return ch;
                    if (ch == '-' && pos == 0 && !text.StartsWith("-")) return ch;
                    if (ch == '.' && m_CharacterValidation == CharacterValidation.Decimal && !text.Contains(".")) return ch;
                    return '\0';
                case CharacterValidation.Alphanumeric:
                    return char.IsLetterOrDigit(ch) && ch < 128 ? ch : '\0';
                case CharacterValidation.Name:
                    if (char.IsLetter(ch))
                        return pos == 0 || prev == ' ' ? char.ToUpperInvariant(ch) : char.ToLowerInvariant(ch);
                    if ((ch == ' ' || ch == '\'') && pos > 0 && prev != ' ' && prev != '\'') return ch;
                    return '\0';
                case CharacterValidation.EmailAddress:
                    if (ch < 128 && char.IsLetterOrDigit(ch)) return ch;
                    if (ch == '@') return text.IndexOf('@') < 0 ? ch : '\0';
                    if (ch == '.') return prev != '.' && pos > 0 ? ch : '\0';
                    return EmailSpecialCharacters.IndexOf(ch) >= 0 ? ch : '\0';
            }
            return ch;
        }

        void UpdateLabel()
        {
            if (m_Placeholder != null) m_Placeholder.enabled = m_Text.Length == 0;
            if (m_TextComponent != null)
                m_TextComponent.text = m_InputType == InputType.Password ? new string('*', m_Text.Length) : m_Text;
        }

        public void ActivateInputField()
        {
            if (!IsActive() || !IsInteractable()) return;
            m_Focused = true;
        }

        /// <summary>Ends editing: fires onEndEdit with the text when the field was being edited.</summary>
        public void DeactivateInputField()
        {
            if (!m_Focused) return;
            m_Focused = false;
            m_OnEndEdit.Invoke(m_Text);
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left) return;
            ActivateInputField();
        }

        public virtual void OnSubmit(BaseEventData eventData)
        {
            if (m_Focused) DeactivateInputField();
            else ActivateInputField();
        }

        public override void OnDeselect(BaseEventData eventData)
        {
            DeactivateInputField();
            base.OnDeselect(eventData);
        }
    }
}
