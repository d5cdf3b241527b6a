// Stand-in for the FairyGUI UI library: text fields (GTextField, GRichTextField, GTextInput) and TextFormat.
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace FairyGUI
{
    public class TextFormat
    {
        public int size = 12;
        public string font;
        public Color color = Color.black;
        public AlignType align;
    }

    public class GTextField : GObject
    {
        string _text = string.Empty;
        TextFormat _textFormat = new TextFormat();
        Dictionary<string, string> _templateVars;

        public EventListener onChanged { get { return GetListener("onChanged"); } }

        public override string text
        {
            get { return _text; }
            set { _text = value ?? string.Empty; }
        }

        /// <summary>The shown text: the text with its {name=default} template variables replaced.</summary>
        internal string parsedText
        {
            get { return _templateVars == null ? _text : ParseTemplate(_text); }
        }

        string ParseTemplate(string template)
        {
            var sb = new StringBuilder();
            int pos = 0;
            while (pos < template.Length)
            {
                int open = template.IndexOf('{', pos);
                int close = open < 0 ? -1 : template.IndexOf('}', open);
                if (close < 0) break;
                sb.Append(template, pos, open - pos);
                string tag = template.Substring(open + 1, close - open - 1);
                int eq = tag.IndexOf('=');
                string key = eq >= 0 ? tag.Substring(0, eq) : tag;
                string value;
                if (_templateVars.TryGetValue(key, out value)) sb.Append(value);
                else if (eq >= 0) sb.Append(tag.Substring(eq + 1));
                pos = close + 1;
            }
            if (pos < template.Length) sb.Append(template, pos, template.Length - pos);
            return sb.ToString();
        }

        public GTextField SetVar(string name, string value)
        {
            if (_templateVars == null) _templateVars = new Dictionary<string, string>();
            _templateVars[name] = value;
            return this;
        }

        public GTextField SetVar<T>(string name, T value) { return SetVar(name, value == null ? null : value.ToString()); }

        /// <summary>
        /// Empty in this stub, because parsedText applies the variables each time it is read, so a
        /// SetVar shows at once; in FairyGUI the shown text takes the variables only on FlushVars
        /// or a later text change.
        /// </summary>
        public void FlushVars() { }

        public TextFormat textFormat
        {
            get { return _textFormat; }
            set { _textFormat = value; }
        }

        public Color color { get { return _textFormat.color; } set { _textFormat.color = value; } }
        public AlignType align { get { return _textFormat.align; } set { _textFormat.align = value; } }

        /// <summary>Nothing is measured: half the font size per character.</summary>
        public float textWidth { get { return parsedText.Length * _textFormat.size * 0.5f; } }

        internal override void Setup(PackageChild desc)
        {
            base.Setup(desc);
            if (desc.fontSize != null) _textFormat.size = desc.fontSize.Value;
            if (desc.maxLength != null && this is GTextInput input) input.maxLength = desc.maxLength.Value;
        }
    }

    public class GRichTextField : GTextField { }

    public class GTextInput : GTextField
    {
        internal bool editable = true;
        public int maxLength { get; set; }

        /// <summary>What a player tapping the field and typing does: onFocusIn, the text replaced (cut to maxLength), onChanged.</summary>
        internal void SimulateType(string value)
        {
            if (!editable) return;
            DispatchEvent("onFocusIn");
            if (maxLength > 0 && value.Length > maxLength) value = value.Substring(0, maxLength);
            text = value;
            DispatchEvent("onChanged");
        }
    }
}
