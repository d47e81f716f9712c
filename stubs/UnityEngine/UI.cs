// Stand-in for the engine's UnityEngine.UI (InputField, Image, Slider, Toggle, ToggleGroup), with only the
// members input_field and slider_demo use. The host types into an InputField with Type and ends the edit
// with DeactivateInputField.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class InputField : MonoBehaviour
    {
        public enum ContentType { Standard, Password }
        public enum CharacterValidation { None, EmailAddress }

        /// <summary>Decides what to keep of a typed character: the returned one is stored, '\0' drops it.</summary>
        public delegate char OnValidateInput(string text, int charIndex, char addedChar);

        public ContentType contentType = ContentType.Standard;
        public bool interactable = true;
        public char asteriskChar = '*';
        public CharacterValidation characterValidation = CharacterValidation.None;
        public OnValidateInput onValidateInput;
        public UnityEvent<string> onEndEdit = new UnityEvent<string>();

        /// <summary>The characters kept, unmasked.</summary>
        public string text = "";

        /// <summary>What the field shows: one asteriskChar per character while the content is a password.</summary>
        public string displayedText
        {
            get { return contentType == ContentType.Password ? new string(asteriskChar, text.Length) : text; }
        }

        /// <summary>
        /// Types s one character at a time: the character validation first looks at the typed character,
        /// then onValidateInput gets it and what it returns is stored.
        /// </summary>
        public void Type(string s)
        {
            if (!interactable) return;
            foreach (char typed in s)
            {
                if (characterValidation == CharacterValidation.EmailAddress && !IsEmailChar(typed)) continue;
                char c = typed;
                if (onValidateInput != null) c = onValidateInput(text, text.Length, c);
                if (c == '\0') continue;
                text += c;
            }
        }

        /// <summary>Ends the edit: onEndEdit gets the text.</summary>
        public void DeactivateInputField()
        {
            onEndEdit.Invoke(text);
        }

        // Letters, digits, '.', '@' and the other signs an address may hold (so '$' is kept).
        static bool IsEmailChar(char c)
        {
            if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9')) return true;
            return ".@!#$%&'*+-/=?^_`{|}~".IndexOf(c) >= 0;
        }
    }

    public class Image : MonoBehaviour
    {
        public enum Type { Simple, Sliced, Tiled, Filled }
        public enum FillMethod { Horizontal, Vertical, Radial90, Radial180, Radial360 }

        public Type type = Type.Simple;
        public FillMethod fillMethod = FillMethod.Radial360;
        public bool fillClockwise = true;

        float m_FillAmount = 1f;

        /// <summary>How much of the image shows, kept within 0..1.</summary>
        public float fillAmount
        {
            get { return m_FillAmount; }
            set { m_FillAmount = Mathf.Clamp01(value); }
        }
    }

    public class Slider : MonoBehaviour
    {
        public float minValue = 0f;
        public float maxValue = 1f;
        public UnityEvent<float> onValueChanged = new UnityEvent<float>();

        float m_Value;

        /// <summary>Kept within minValue..maxValue; a change calls onValueChanged.</summary>
        public float value
        {
            get { return m_Value; }
            set
            {
                float v = Mathf.Clamp(value, minValue, maxValue);
                if (v == m_Value) return;
                m_Value = v;
                onValueChanged.Invoke(m_Value);
            }
        }
    }

    public class Toggle : MonoBehaviour
    {
        public ToggleGroup group;
        public UnityEvent<bool> onValueChanged = new UnityEvent<bool>();

        bool m_IsOn;

        /// <summary>
        /// A change calls onValueChanged. In a group, turning this on turns the others off first; turning off
        /// the last one on is refused unless the group allows switching off.
        /// </summary>
        public bool isOn
        {
            get { return m_IsOn; }
            set
            {
                if (value == m_IsOn) return;
                if (!value && group != null && !group.allowSwitchOff && !group.AnyOnBesides(this)) return;
                m_IsOn = value;
                if (value && group != null) group.TurnOffBesides(this);
                onValueChanged.Invoke(m_IsOn);
            }
        }
    }

    public class ToggleGroup : MonoBehaviour
    {
        public bool allowSwitchOff = false;

        List<Toggle> toggles = new List<Toggle>();

        /// <summary>Makes this the toggle's group and keeps it with the others.</summary>
        public void RegisterToggle(Toggle toggle)
        {
            toggle.group = this;
            if (!toggles.Contains(toggle)) toggles.Add(toggle);
        }

        internal bool AnyOnBesides(Toggle toggle)
        {
            foreach (Toggle t in toggles)
                if (t != toggle && t.isOn) return true;
            return false;
        }

        internal void TurnOffBesides(Toggle toggle)
        {
            foreach (Toggle t in toggles.ToArray())
                if (t != toggle) t.isOn = false;
        }
    }
}
