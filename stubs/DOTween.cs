// Stand-in of DOTween (not the package): a tween moves its value to the end value over the frames
// of its duration, then calls its OnComplete, and stops when its target is destroyed.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public enum Ease
    {
        Linear,
        InCubic
    }

    public enum RotateMode
    {
        Fast,
        FastBeyond360
    }

    public delegate void TweenCallback();

    public class Tween
    {
        static readonly List<Tween> running = new List<Tween>();
        internal UnityEngine.Object target;
        internal float duration;
        internal float elapsed;
        internal Action<float> apply;
        internal TweenCallback onComplete;

        internal static void StepAll(float deltaTime)
        {
            foreach (Tween tween in running.ToArray())
            {
                tween.elapsed += deltaTime;
                bool finished = tween.target == null || tween.elapsed >= tween.duration;
                if (tween.target != null) tween.apply(finished ? 1 : tween.elapsed / tween.duration);
                if (!finished) continue;
                running.Remove(tween);
                if (tween.target != null && tween.onComplete != null) tween.onComplete();
            }
        }

        internal static void KillAll() { running.Clear(); }

        internal static Tweener Start(UnityEngine.Object target, float duration, Action<float> apply)
        {
            Tweener tween = new Tweener { target = target, duration = duration, apply = apply };
            running.Add(tween);
            return tween;
        }
    }

    public class Tweener : Tween
    {
        /// <summary>
        /// Any ease is ignored in this stub and every tween moves linearly. Real DOTween applies
        /// the chosen ease curve, and its default ease is OutQuad rather than linear.
        /// </summary>
        public Tweener SetEase(Ease ease) { return this; }

        public Tweener OnComplete(TweenCallback action) { onComplete = action; return this; }
    }

    public static class ShortcutExtensions
    {
        static float Lerp(float from, float to, float t) { return from + (to - from) * t; }

        public static Tweener DOFade(this SpriteRenderer target, float endValue, float duration)
        {
            float from = target.color.a;
            return Tween.Start(target, duration, t =>
            {
                Color c = target.color;
                c.a = Lerp(from, endValue, t);
                target.color = c;
            });
        }

        public static Tweener DOFade(this AudioSource target, float endValue, float duration)
        {
            float from = target.volume;
            return Tween.Start(target, duration, t => target.volume = Lerp(from, endValue, t));
        }

        /// <summary>
        /// The mode is ignored in this stub, which lerps each Euler angle straight to its end
        /// value. Real DOTween uses the mode to choose the rotation path.
        /// </summary>
        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            Vector3 from = target.eulerAngles;
            return Tween.Start(target, duration, t => target.eulerAngles = new Vector3(Lerp(from.x, endValue.x, t), Lerp(from.y, endValue.y, t), Lerp(from.z, endValue.z, t)));
        }
    }
}
