// Stand-in for DOTween's Tween, Tweener and TweenCallback: a value moving linearly to its end
// over a duration of scaled time. Tweens advance in the tween phase of EngineHost.Frame.
using System;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public abstract class Tween
    {
        internal UnityEngine.Object target;
        internal float duration;
        internal float elapsed;
        internal TweenCallback onComplete;
        internal bool active = true;

        /// <summary>Sets the value for progress t in 0..1.</summary>
        internal abstract void Apply(float t);
    }

    public class Tweener : Tween
    {
        private readonly Action<float> apply;

        internal Tweener(UnityEngine.Object target, float duration, Action<float> apply)
        {
            this.target = target;
            this.duration = duration;
            this.apply = apply;
            TweenRunner.Add(this);
        }

        internal override void Apply(float t)
        {
            apply(t);
        }
    }
}
