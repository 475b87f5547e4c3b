// Stand-in for DOTween (DG.Tweening), a small working replacement: a shortcut such as DOLocalMove moves its
// target from where it is to the end value over the duration, evenly, frame by frame (the tweens run in the
// Update of one object of their own, by each frame's deltaTime); a tween whose target is destroyed ends. Also the
// delegate types that tolua's DelegateFactory names (DOGetter / DOSetter, TweenCallback, EaseFunction).
using System.Collections.Generic;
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
        readonly Transform target;
        readonly Vector3 from;
        readonly Vector3 to;
        readonly float duration;
        float elapsed;

        internal Tweener(Transform target, Vector3 to, float duration)
        {
            this.target = target;
            from = target.localPosition;
            this.to = to;
            this.duration = duration;
        }

        // Moves the target on by dt of the duration; true once the tween has ended.
        internal bool Step(float dt)
        {
            if (target == null) return true;
            elapsed += dt;
            float t = duration > 0f ? Mathf.Clamp01(elapsed / duration) : 1f;
            target.localPosition = from + (to - from) * t;
            return t >= 1f;
        }
    }

    // The object whose Update runs the tweens.
    class TweenRunner : MonoBehaviour
    {
        static TweenRunner instance;
        readonly List<Tweener> tweens = new List<Tweener>();

        internal static Tweener Run(Tweener tween)
        {
            if (instance == null)
            {
                var go = new GameObject("[DOTween]");
                Object.DontDestroyOnLoad(go);
                instance = go.AddComponent<TweenRunner>();
            }
            instance.tweens.Add(tween);
            return tween;
        }

        void Update() { tweens.RemoveAll(t => t.Step(Time.deltaTime)); }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return TweenRunner.Run(new Tweener(target, endValue, duration));
        }
    }
}
