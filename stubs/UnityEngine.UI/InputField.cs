// Stand-in for UnityEngine.UI.InputField (Unity UI): holds the text, keeps it to the character limit and to what the
// content type lets in; takes the pointer click. There is no on-screen keyboard and no editing here: whoever drives
// input sets text and fires onEndEdit.
using System;
using System.Text;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class InputField : Selectable, IPointerClickHandler
    {
        public enum ContentType { Standard, IntegerNumber, EmailAddress }

        public delegate char OnValidateInput(string text, int charIndex, char addedChar);

        [Serializable]
        public class SubmitEvent : UnityEvent<string> { }

        [SerializeField] string m_Text = string.Empty;
        [SerializeField] int m_CharacterLimit;
        [SerializeField] ContentType m_ContentType = ContentType.Standard;
        [SerializeField] SubmitEvent m_OnEndEdit = new SubmitEvent();

        public SubmitEvent onEndEdit { get { return m_OnEndEdit; } }

        /// <summary>A positive limit cuts longer text and is kept by later edits; 0 means no limit.</summary>
        public int characterLimit
        {
            get { return m_CharacterLimit; }
            set { m_CharacterLimit = Math.Max(0, value); text = m_Text; }
        }

        /// <summary>Applies to text set from now on.</summary>
        public ContentType contentType { get { return m_ContentType; } set { m_ContentType = value; } }

        /// <summary>Keeps the characters the content type lets in, up to the character limit.</summary>
        public string text
        {
            get { return m_Text; }
            set
            {
                var kept = new StringBuilder();
                foreach (char ch in value ?? string.Empty)
                {
                    if (m_CharacterLimit > 0 && kept.Length >= m_CharacterLimit) break;
                    if (LetsIn(kept, ch)) kept.Append(ch);
                }
                m_Text = kept.ToString();
            }
        }

        // A number: digits, with a minus sign only in front. An e-mail address: ASCII letters and digits, the signs
        // . _ - + and one @.
        bool LetsIn(StringBuilder kept, char ch)
        {
            switch (m_ContentType)
            {
                case ContentType.IntegerNumber:
                    return char.IsAsciiDigit(ch) || (ch == '-' && kept.Length == 0);
                case ContentType.EmailAddress:
                    return char.IsAsciiLetterOrDigit(ch) || "._-+".IndexOf(ch) >= 0 || (ch == '@' && kept.ToString().IndexOf('@') < 0);
            }
            return true;
        }

        public virtual void OnPointerClick(PointerEventData eventData) { }
    }
}
