// Stand-in for UnityEngine.UI.CanvasScaler (Unity UI): keeps the reference resolution the UI is laid out for
// (nothing is drawn, so nothing is scaled).
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(Canvas))]
    public class CanvasScaler : UIBehaviour
    {
        public Vector2 referenceResolution { get; set; }
    }
}
