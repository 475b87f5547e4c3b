// Stand-in for DOTween (DG.Tweening): no animation runs here; a shortcut such as DOLocalMove puts the
// target on its end value at once and returns a finished Tweener. Also the delegate types that tolua's
// DelegateFactory names (DOGetter / DOSetter, TweenCallback, EaseFunction).
using UnityEngine;

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);
}

namespace DG.Tweening
{
    public delegate void TweenCallback();
    public delegate void TweenCallback<in T>(T value);
    public delegate float EaseFunction(float time, float duration, float overshootOrAmplitude, float period);

    public abstract class Tween
    {
    }

    public class Tweener : Tween
    {
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            target.localPosition = endValue;
            return new Tweener();
        }
    }
}
