// Part of the engine stand-in (not DOTween API): the list of running tweens, ticked once a
// frame. A tween ends when its time is up (OnComplete fires then, once) or, silently, when its
// target has been destroyed.
using System.Collections.Generic;

namespace DG.Tweening
{
    internal static class TweenRunner
    {
        private const float Tolerance = 1e-5f;
        private static readonly List<Tween> running = new List<Tween>();

        internal static void Add(Tween tween)
        {
            running.Add(tween);
        }

        /// <summary>Advances the tweens that existed when the tick began.</summary>
        internal static void Tick(float deltaTime)
        {
            foreach (Tween tween in running.ToArray())
            {
                if (!tween.active)
                {
                    continue;
                }
                if (tween.target == null)
                {
                    Kill(tween);
                    continue;
                }
                tween.elapsed += deltaTime;
                if (tween.elapsed + Tolerance >= tween.duration)
                {
                    Finish(tween);
                }
                else
                {
                    tween.Apply(tween.elapsed / tween.duration);
                }
            }
        }

        /// <summary>Snaps to the end, ends the tween and fires its OnComplete.</summary>
        internal static void Finish(Tween tween)
        {
            tween.Apply(1f);
            Kill(tween);
            tween.onComplete?.Invoke();
        }

        internal static void Kill(Tween tween)
        {
            tween.active = false;
            running.Remove(tween);
        }

        internal static void Reset()
        {
            foreach (Tween tween in running)
            {
                tween.active = false;
            }
            running.Clear();
        }
    }
}
