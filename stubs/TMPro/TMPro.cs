// Stand-in for TextMesh Pro (com.unity.textmeshpro, not here): TMP_Text keeps its text and colour; nothing is drawn.
using UnityEngine.UI;

namespace TMPro
{
    public abstract class TMP_Text : Graphic
    {
        [UnityEngine.SerializeField] protected string m_text = "";

        public virtual string text { get => m_text; set => m_text = value ?? ""; }

        public void SetText(string sourceText) => text = sourceText;
    }

    /// <summary>Text on a Canvas.</summary>
    public class TextMeshProUGUI : TMP_Text { }
}
