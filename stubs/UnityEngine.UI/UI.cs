// Stand-in for Unity's uGUI package (com.unity.ugui, not here): the Graphic, Image and Button members the scripts use.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    /// <summary>Base of everything drawn on a Canvas: a tint colour and whether it catches pointer rays.</summary>
    public class Graphic : MonoBehaviour
    {
        [SerializeField] private Color m_Color = Color.white;
        [SerializeField] private bool m_RaycastTarget = true;

        public virtual Color color { get => m_Color; set => m_Color = value; }
        public virtual bool raycastTarget { get => m_RaycastTarget; set => m_RaycastTarget = value; }
    }

    /// <summary>A sprite drawn on the Canvas; nothing is drawn here, the values are only kept.</summary>
    public class Image : Graphic
    {
        public enum Type { Simple, Sliced, Tiled, Filled }

        [SerializeField] private Sprite m_Sprite;
        [SerializeField] private Type m_Type;
        [SerializeField] private float m_FillAmount = 1f;

        public Sprite sprite { get => m_Sprite; set => m_Sprite = value; }
        public Type type { get => m_Type; set => m_Type = value; }
        public float fillAmount { get => m_FillAmount; set => m_FillAmount = Mathf.Clamp01(value); }
    }

    /// <summary>A clickable button; the host calls onClick.Invoke() to press it.</summary>
    public class Button : MonoBehaviour
    {
        [System.Serializable]
        public class ButtonClickedEvent : UnityEvent { }

        [SerializeField] private bool m_Interactable = true;
        [SerializeField] private ButtonClickedEvent m_OnClick = new ButtonClickedEvent();

        public bool interactable { get => m_Interactable; set => m_Interactable = value; }
        public ButtonClickedEvent onClick { get => m_OnClick; set => m_OnClick = value; }
    }
}
