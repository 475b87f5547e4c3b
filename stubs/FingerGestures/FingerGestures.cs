// Stand-in for FingerGestures (touch gesture input), a small working replacement: each recognizer component reads
// Input's touches in its Update and raises OnGesture with its gesture: TapRecognizer when one finger lifts soon and
// near where it went down, DragRecognizer each frame one finger moves once it has left where it went down,
// SwipeRecognizer when one finger lifts after a quick move, PinchRecognizer each frame two fingers change their
// distance once it has changed from where they went down. The gesture classes have no members: no caller reads any.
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
    // How far, in pixels, a finger (or two fingers' distance) may move from where it went down and still stand still.
    protected const float MoveTolerance = 20f;

    // Where and when the one finger went down (downTime < 0: none), and whether it has left there since.
    protected Vector2 downPosition;
    protected float downTime = -1f;
    protected bool moved;

    /// <summary>This frame's touch of the one finger down since its Began; false while not exactly one finger is down.</summary>
    protected bool OneFinger(out Touch touch)
    {
        touch = Input.touchCount == 1 ? Input.GetTouch(0) : default(Touch);
        if (Input.touchCount != 1)
        {
            downTime = -1f;
        }
        else if (touch.phase == TouchPhase.Began)
        {
            downPosition = touch.position;
            downTime = Time.time;
            moved = false;
        }
        moved = moved || (touch.position - downPosition).magnitude > MoveTolerance;
        return downTime >= 0f;
    }
}

public abstract class GestureRecognizerTS<T> : GestureRecognizer where T : Gesture, new()
{
    public delegate void GestureEventHandler(T gesture);

    public event GestureEventHandler OnGesture;

    protected void Raise()
    {
        if (OnGesture != null)
        {
            OnGesture(new T());
        }
    }
}

public class DragRecognizer : GestureRecognizerTS<DragGesture>
{
    void Update()
    {
        Touch touch;
        if (OneFinger(out touch) && moved && touch.phase == TouchPhase.Moved)
        {
            Raise();
        }
    }
}

public class PinchRecognizer : GestureRecognizerTS<PinchGesture>
{
    // The fingers' distance when the two went down (< 0: not two fingers down) and last frame.
    float downGap = -1f;
    float lastGap;

    void Update()
    {
        if (Input.touchCount != 2)
        {
            downGap = -1f;
            return;
        }
        Touch a = Input.GetTouch(0), b = Input.GetTouch(1);
        float gap = (a.position - b.position).magnitude;
        if (a.phase == TouchPhase.Began || b.phase == TouchPhase.Began)
        {
            downGap = gap;
        }
        else if (downGap >= 0f && gap != lastGap && Mathf.Abs(gap - downGap) > MoveTolerance)
        {
            Raise();
        }
        lastGap = gap;
    }
}

public class TapRecognizer : GestureRecognizerTS<TapGesture>
{
    // The longest, in seconds, a tap's finger stays down.
    const float MaxDuration = 0.5f;

    void Update()
    {
        Touch touch;
        if (OneFinger(out touch) && touch.phase == TouchPhase.Ended && !moved && Time.time - downTime <= MaxDuration)
        {
            Raise();
        }
    }
}

public class SwipeRecognizer : GestureRecognizerTS<SwipeGesture>
{
    // The slowest, in pixels a second, a swipe's finger moves on average from where it went down to where it lifts.
    const float MinSpeed = 500f;

    void Update()
    {
        Touch touch;
        if (OneFinger(out touch) && touch.phase == TouchPhase.Ended && moved
            && (touch.position - downPosition).magnitude >= MinSpeed * (Time.time - downTime))
        {
            Raise();
        }
    }
}
