// Stand-in for DOTween's shortcut and settings extension methods the game calls: DOFade,
// DOColor, DOAnchorPos, OnComplete and Complete.
using UnityEngine;

namespace DG.Tweening
{
    public static class TweenExtensions
    {
        public static Tweener DOFade(this CanvasGroup target, float endValue, float duration)
        {
            float start = target.alpha;
            return new Tweener(target, duration, t => target.alpha = Mathf.Lerp(start, endValue, t));
        }

        public static Tweener DOColor(this SpriteRenderer target, Color endValue, float duration)
        {
            Color start = target.color;
            return new Tweener(target, duration, t => target.color = Color.Lerp(start, endValue, t));
        }

        public static Tweener DOAnchorPos(this RectTransform target, Vector2 endValue, float duration, bool snapping = false)
        {
            Vector2 start = target.anchoredPosition;
            return new Tweener(target, duration, t =>
            {
                Vector2 p = Vector2.Lerp(start, endValue, t);
                target.anchoredPosition = snapping ? new Vector2(Mathf.RoundToInt(p.x), Mathf.RoundToInt(p.y)) : p;
            });
        }

        /// <summary>Sets the callback fired once when the tween ends by itself or by Complete; never fires here.</summary>
        public static T OnComplete<T>(this T tween, TweenCallback action) where T : Tween
        {
            tween.onComplete = action;
            return tween;
        }

        /// <summary>Snaps a running tween to its end value, ends it and fires OnComplete once.</summary>
        public static void Complete(this Tween tween)
        {
            if (tween.active)
            {
                TweenRunner.Finish(tween);
            }
        }
    }
}
