// Stand-in for Unity's RectTransformUtility (engine UI module, not here): only the screen-to-rect mapping TouchDragger uses.
namespace UnityEngine
{
    public static class RectTransformUtility
    {
        /// <summary>
        /// With a null camera (Screen Space Overlay) screen and world coordinates coincide, so the
        /// point keeps its x and y and takes the rect's z. A camera is not modelled: the same mapping is used.
        /// </summary>
        public static bool ScreenPointToWorldPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector3 worldPoint)
        {
            worldPoint = new Vector3(screenPoint.x, screenPoint.y, rect != null ? rect.position.z : 0f);
            return rect != null;
        }
    }
}
