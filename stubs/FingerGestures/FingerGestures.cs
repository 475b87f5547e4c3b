// Stand-in for FingerGestures (touch gesture input): recognizer components with an OnGesture event and the
// gesture classes they hand on. There is no touch input here, so no recognizer ever raises its event.
using UnityEngine;

public abstract class Gesture
{
    public delegate void EventHandler(Gesture gesture);
}

public class DragGesture : Gesture
{
}

public class PinchGesture : Gesture
{
}

public class TapGesture : Gesture
{
}

public class SwipeGesture : Gesture
{
}

public class TwistGesture : Gesture
{
}

public abstract class GestureRecognizer : MonoBehaviour
{
}

public abstract class GestureRecognizerTS<T> : GestureRecognizer where T : Gesture
{
    public delegate void GestureEventHandler(T gesture);

    public event GestureEventHandler OnGesture;
}

public class DragRecognizer : GestureRecognizerTS<DragGesture>
{
}

public class PinchRecognizer : GestureRecognizerTS<PinchGesture>
{
}

public class TapRecognizer : GestureRecognizerTS<TapGesture>
{
}

public class SwipeRecognizer : GestureRecognizerTS<SwipeGesture>
{
}
