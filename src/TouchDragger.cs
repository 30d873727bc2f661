/*
 * Moves a pointer-finger image to where the pointer meets this element's plane, turning it to
 * point back toward where the drag began. Pointer events set and clear isDown, and FixedUpdate
 * shows, turns or hides the finger from that flag and from dragRef. Dragging enlarges the element
 * slightly.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class TouchDragger : MonoBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler, IPointerDownHandler, IPointerUpHandler, IPointerClickHandler, IPointerEnterHandler, IPointerExitHandler
{
    public GameObject dragRef;

    public GameObject pointerFinger;

    public Vector2 startPosition;//will always be updated to match the object 
    public bool isDragging;
    public bool isDown;

    public void OnDrag(PointerEventData pointerEventData)
    {
        UpdateTargetPos(pointerEventData.position);
    }
    public void OnPointerEnter(PointerEventData pointerEventData)
    {
        // Entering counts as pressed, like a pointer down.
        isDown = true;
        UpdateTargetPos(pointerEventData.position);
    }
    public void OnPointerExit(PointerEventData pointerEventData)
    {
        isDown = false;
        UpdateTargetPos(pointerEventData.position);
    }
    public void Start()
    {
    }
    public void DisableFinger()
    {
        try
        {
            pointerFinger.GetComponent<Image>().enabled = false;
        }
        catch { }
    }
    /// <summary>
    /// While pressed, this overrides the angle from UpdateTargetPos each step with three times this
    /// element's own local angles. Otherwise the finger is hidden only when dragRef is inactive.
    /// Any exception, such as a missing Image or reference, skips the step.
    /// </summary>
    public void FixedUpdate()
    {
        try
        {
            if (isDown)
            {
                pointerFinger.GetComponent<Image>().enabled = true;
                {
                    pointerFinger.transform.localEulerAngles = transform.localEulerAngles * 3f;
                    return;
                }
            }

            if (!dragRef.activeInHierarchy)
            {
                pointerFinger.GetComponent<Image>().enabled = false;
                return;
            }
        }
        catch { }
    }

    public void UpdateTargetPos(Vector2 screenPosition)
    {
        Vector3 pos;
        RectTransform rectTransform = GetComponent<RectTransform>();
        // With no camera the point is projected as for a screen-space overlay. When the pointer
        // misses the plane, the finger keeps its place and angle.
        if (RectTransformUtility.ScreenPointToWorldPointInRectangle(rectTransform, screenPosition, null, out pos))
        {
            pointerFinger.transform.position = pos;

            // This points from the pointer back to the start. With a start of (100,100) and a
            // pointer at (200,100) it is (-100,0), which gives 90, a tilt counterclockwise.
            Vector2 direction = startPosition - screenPosition;
            // The signed angle tilts the finger left or right of up, from -180 to 180. A direction
            // pointing straight down gives 180.
            pointerFinger.transform.localEulerAngles = new Vector3(0, 0, Vector2.SignedAngle(Vector2.up, direction));
        }
    }

    public void OnBeginDrag(PointerEventData pointerEventData)
    {
        // The element's world position is kept only in x and y.
        startPosition = GetComponent<RectTransform>().position;
        isDragging = true;
        transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
    }

    public void OnEndDrag(PointerEventData pointerEventData)
    {
        isDragging = false;
        transform.localScale = new Vector3(1f, 1f, 1f);
    }

    public void OnPointerDown(PointerEventData pointerEventData)
    {
        isDown = true;
        UpdateTargetPos(pointerEventData.position);
    }

    public void OnPointerUp(PointerEventData pointerEventData)
    {
        isDown = false;
        UpdateTargetPos(pointerEventData.position);
    }
    public void OnPointerClick(PointerEventData pointerEventData)
    {
        // A click ends the press, like a pointer up.
        isDown = false;
        UpdateTargetPos(pointerEventData.position);
    }
}
