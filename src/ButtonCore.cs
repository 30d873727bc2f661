/// <summary>
/// A UI element that receives pointer down, up and click events from Unity's EventSystem. Each
/// event reaches its own method, and buttonID tells instances apart.
/// </summary>
public class ButtonCore : UnityEngine.MonoBehaviour, UnityEngine.EventSystems.IPointerDownHandler, UnityEngine.EventSystems.IEventSystemHandler, UnityEngine.EventSystems.IPointerUpHandler, UnityEngine.EventSystems.IPointerClickHandler
{
	public string buttonID;

	public void OnPointerDown(UnityEngine.EventSystems.PointerEventData pointerEventData) { }
	public void OnPointerUp(UnityEngine.EventSystems.PointerEventData pointerEventData) { }
	public void OnPointerClick(UnityEngine.EventSystems.PointerEventData pointerEventData) { }
}
