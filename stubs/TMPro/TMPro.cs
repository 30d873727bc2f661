// Stand-in for TextMesh Pro (com.unity.textmeshpro, not here): TMP_Text keeps its text, colour and font size; nothing is drawn.
using System.Globalization;
using System.Text.RegularExpressions;
using UnityEngine.UI;

namespace TMPro
{
    public abstract class TMP_Text : Graphic
    {
        [UnityEngine.SerializeField] protected string m_text = "";
        [UnityEngine.SerializeField] protected float m_fontSize = 36f;

        public virtual string text { get => m_text; set => m_text = value ?? ""; }
        public float fontSize { get => m_fontSize; set => m_fontSize = value; }

        public void SetText(string sourceText) => text = sourceText;

        /// <summary>Replaces "{0}" (or "{0:N}", N decimals) in the text with the value.</summary>
        public void SetText(string sourceText, float arg0) =>
            text = Regex.Replace(sourceText ?? "", @"\{0(?::(\d))?\}", m =>
                m.Groups[1].Success ? arg0.ToString("F" + m.Groups[1].Value, CultureInfo.InvariantCulture)
                                    : arg0.ToString(CultureInfo.InvariantCulture));
    }

    /// <summary>Text on a Canvas.</summary>
    public class TextMeshProUGUI : TMP_Text { }

    /// <summary>Text in the 3D world.</summary>
    public class TextMeshPro : TMP_Text { }
}
