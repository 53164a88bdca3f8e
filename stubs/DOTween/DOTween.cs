// Stand-in for DOTween (DG.Tweening), the tween library: DOLocalMoveY and OnComplete. A tween takes
// its start value on its first frame, moves linearly over its duration in the engine's frames, then
// calls OnComplete once. A hidden object's Update drives the tweens, as DOTween's own does.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public abstract class Tween
    {
        internal TweenCallback onComplete;

        // False once the tween has ended.
        internal abstract bool Step(float deltaTime);
    }

    public class Tweener : Tween
    {
        private readonly Transform _target;
        private readonly float _endValue;
        private readonly float _duration;
        private bool _begun;
        private float _startValue;
        private float _elapsed;

        internal Tweener(Transform target, float endValue, float duration)
        {
            _target = target;
            _endValue = endValue;
            _duration = duration;
        }

        internal override bool Step(float deltaTime)
        {
            if (_target == null)
                return false;
            if (!_begun)
            {
                _begun = true;
                _startValue = _target.localPosition.y;
            }
            else
            {
                _elapsed += deltaTime;
            }
            // Progress here is linear, while DOTween's default ease is OutQuad, so the positions
            // between start and end differ from DOTween's.
            float t = _duration <= 0 || _elapsed >= _duration ? 1f : _elapsed / _duration;
            Vector3 position = _target.localPosition;
            _target.localPosition = new Vector3(position.x, _startValue + (_endValue - _startValue) * t, position.z);
            if (t < 1f)
                return true;
            if (onComplete != null)
                onComplete();
            return false;
        }
    }

    public class DOTweenComponent : MonoBehaviour
    {
        private static DOTweenComponent _instance;
        private readonly List<Tween> _tweens = new List<Tween>();

        internal static void Add(Tween tween)
        {
            if (_instance == null)
                _instance = new GameObject("[DOTween]").AddComponent<DOTweenComponent>();
            _instance._tweens.Add(tween);
        }

        private void Update()
        {
            foreach (var tween in _tweens.ToArray())
            {
                if (!tween.Step(Time.deltaTime))
                    _tweens.Remove(tween);
            }
        }
    }

    public static class ShortcutExtensions
    {
        /// <summary>
        /// The snapping argument is ignored in this stub; DOTween with snapping set rounds the
        /// moved value to whole numbers.
        /// </summary>
        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            var tweener = new Tweener(target, endValue, duration);
            DOTweenComponent.Add(tweener);
            return tweener;
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }
    }
}
