// Stand-in for UnityEngine.Canvas and RectTransformUtility (Unity UI module): the canvas component of a UI tree
// (nothing is drawn) and the screen-to-rectangle mapping.
namespace UnityEngine
{
    [RequireComponent(typeof(RectTransform))]
    public sealed class Canvas : Behaviour
    {
        public delegate void WillRenderCanvases();
    }

    public static class RectTransformUtility
    {
        /// <summary>
        /// The screen point on rect's plane, in rect's local space. There is no camera projection here: screen pixels
        /// are world units whatever the camera, and the point is carried along the world z axis onto the plane.
        /// </summary>
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = Vector2.zero;
            Vector3 normal = rect.rotation * Vector3.forward;
            if (Mathf.Abs(normal.z) < 1e-6f) return false;   // the plane is edge-on to the screen
            Vector3 onScreen = new Vector3(screenPoint.x, screenPoint.y, 0f);
            float z = Vector3.Dot(rect.position - onScreen, normal) / normal.z;
            localPoint = rect.InverseTransformPoint(onScreen + Vector3.forward * z);
            return true;
        }
    }
}
