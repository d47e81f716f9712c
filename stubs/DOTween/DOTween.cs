// Stand-in for the tween library (DG.Tweening): only the Transform tweens src/ calls. Each tween moves
// its transform linearly, frame by frame, from the value it had when the tween was made to the end
// value, and ends exactly on the end value. Tweens run from one hidden persistent "[DOTween]" object.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    /// <summary>One running tween on one transform.</summary>
    public class Tween
    {
        readonly Transform target;
        readonly float duration;
        readonly Action<float> apply;
        float elapsed;

        internal Tween(Transform target, float duration, Action<float> apply)
        {
            this.target = target;
            this.duration = duration;
            this.apply = apply;
        }

        /// <summary>Advances by dt and applies the value; false once done or the transform is gone.</summary>
        internal bool Step(float dt)
        {
            if (target == null)
                return false;
            elapsed += dt;
            float t = elapsed >= duration ? 1f : elapsed / duration;
            apply(t);
            return t < 1f;
        }
    }

    /// <summary>The tween calls on Transform.</summary>
    public static class TweenExtensions
    {
        public static Tween DOMove(this Transform transform, Vector3 endValue, float duration, bool snapping = false)
        {
            Vector3 start = transform.position;
            return Run(transform, duration, t => transform.position = Snap(Lerp(start, endValue, t), snapping));
        }

        public static Tween DOMoveX(this Transform transform, float endValue, float duration)
        {
            float start = transform.position.x;
            return Run(transform, duration, t => { Vector3 p = transform.position; p.x = Lerp(start, endValue, t); transform.position = p; });
        }

        public static Tween DOMoveY(this Transform transform, float endValue, float duration)
        {
            float start = transform.position.y;
            return Run(transform, duration, t => { Vector3 p = transform.position; p.y = Lerp(start, endValue, t); transform.position = p; });
        }

        public static Tween DOMoveZ(this Transform transform, float endValue, float duration)
        {
            float start = transform.position.z;
            return Run(transform, duration, t => { Vector3 p = transform.position; p.z = Lerp(start, endValue, t); transform.position = p; });
        }

        public static Tween DOLocalMove(this Transform transform, Vector3 endValue, float duration)
        {
            Vector3 start = transform.localPosition;
            return Run(transform, duration, t => transform.localPosition = Lerp(start, endValue, t));
        }

        public static Tween DORotate(this Transform transform, Vector3 endValue, float duration)
        {
            Vector3 start = transform.eulerAngles;
            return Run(transform, duration, t => transform.eulerAngles = LerpAngles(start, endValue, t));
        }

        public static Tween DOLocalRotate(this Transform transform, Vector3 endValue, float duration)
        {
            Vector3 start = transform.localEulerAngles;
            return Run(transform, duration, t => transform.localEulerAngles = LerpAngles(start, endValue, t));
        }

        public static Tween DOScale(this Transform transform, Vector3 endValue, float duration)
        {
            Vector3 start = transform.localScale;
            return Run(transform, duration, t => transform.localScale = Lerp(start, endValue, t));
        }

        /// <summary>
        /// Shakes the local rotation around its start by up to punch degrees: vibrato swings over the
        /// duration, dying out linearly; elasticity scales the swing back past the start (0: none).
        /// Ends back on the start rotation.
        /// </summary>
        public static Tween DOPunchRotation(this Transform transform, Vector3 punch, float duration, int vibrato, float elasticity)
        {
            Quaternion start = transform.localRotation;
            return Run(transform, duration, t =>
            {
                if (t >= 1f)
                {
                    transform.localRotation = start;
                    return;
                }
                float swing = Mathf.Sin(2f * Mathf.PI * vibrato * t);
                if (swing < 0f)
                    swing *= elasticity;
                transform.localRotation = start * Quaternion.Euler(punch * (swing * (1f - t)));
            });
        }

        static Tween Run(Transform transform, float duration, Action<float> apply)
        {
            Tween tween = new Tween(transform, duration, apply);
            if (duration <= 0f)
                apply(1f);
            else
                TweenRunner.Add(tween);
            return tween;
        }

        static float Lerp(float a, float b, float t)
        {
            return t >= 1f ? b : a + (b - a) * t;
        }

        static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            return new Vector3(Lerp(a.x, b.x, t), Lerp(a.y, b.y, t), Lerp(a.z, b.z, t));
        }

        // Each axis turns the short way from its start toward its end.
        static Vector3 LerpAngles(Vector3 a, Vector3 b, float t)
        {
            if (t >= 1f)
                return b;
            return new Vector3(a.x + Mathf.DeltaAngle(a.x, b.x) * t, a.y + Mathf.DeltaAngle(a.y, b.y) * t, a.z + Mathf.DeltaAngle(a.z, b.z) * t);
        }

        static Vector3 Snap(Vector3 v, bool snapping)
        {
            return snapping ? new Vector3((float)Math.Round(v.x), (float)Math.Round(v.y), (float)Math.Round(v.z)) : v;
        }
    }

    /// <summary>
    /// Advances every running tween by Time.deltaTime each frame, in the order they were made. Lives on
    /// the "[DOTween]" object, made on first use and again if it was destroyed.
    /// </summary>
    class TweenRunner : MonoBehaviour
    {
        static TweenRunner runner;
        static readonly List<Tween> tweens = new List<Tween>();

        internal static void Add(Tween tween)
        {
            if (runner == null)
            {
                GameObject go = new GameObject("[DOTween]");
                runner = go.AddComponent<TweenRunner>();
                DontDestroyOnLoad(go);
            }
            tweens.Add(tween);
        }

        void Update()
        {
            float dt = Time.deltaTime;
            for (int i = 0; i < tweens.Count; )
            {
                if (tweens[i].Step(dt))
                    i++;
                else
                    tweens.RemoveAt(i);
            }
        }
    }
}
