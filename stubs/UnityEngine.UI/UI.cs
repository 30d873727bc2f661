// Stand-in for Unity's uGUI package (com.unity.ugui, not here): the Graphic, Image and Button members the scripts use.
namespace UnityEngine.UI
{
    /// <summary>Base of everything drawn on a Canvas: a tint colour.</summary>
    public class Graphic : MonoBehaviour
    {
        [SerializeField] private Color m_Color = Color.white;

        public virtual Color color { get => m_Color; set => m_Color = value; }
    }

    /// <summary>A sprite drawn on the Canvas; nothing is drawn here, the values are only kept.</summary>
    public class Image : Graphic
    {
        [SerializeField] private Sprite m_Sprite;

        public Sprite sprite { get => m_Sprite; set => m_Sprite = value; }
    }

    public class Button : MonoBehaviour { }
}
