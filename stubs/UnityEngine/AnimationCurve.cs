// Stand-in for UnityEngine's AnimationCurve and Keyframe: a curve through keys, evaluated
// linearly between them (tangents are kept but not used) and flat outside them.
using System;

namespace UnityEngine
{
    [Serializable]
    public sealed class AnimationCurve
    {
        private Keyframe[] curveKeys;

        public AnimationCurve(params Keyframe[] keys)
        {
            curveKeys = (Keyframe[])keys.Clone();
            Array.Sort(curveKeys, (a, b) => a.time.CompareTo(b.time));
        }

        public Keyframe[] keys
        {
            get { return (Keyframe[])curveKeys.Clone(); }
        }

        public float Evaluate(float time)
        {
            if (curveKeys.Length == 0)
            {
                return 0f;
            }
            if (time <= curveKeys[0].time)
            {
                return curveKeys[0].value;
            }
            for (int i = 1; i < curveKeys.Length; i++)
            {
                Keyframe a = curveKeys[i - 1];
                Keyframe b = curveKeys[i];
                if (time <= b.time)
                {
                    float span = b.time - a.time;
                    // Straight line between keys; Unity uses Hermite curves with the tangents, so
                    // in-between values usually differ.
                    return span <= 0f ? b.value : a.value + (b.value - a.value) * (time - a.time) / span;
                }
            }
            return curveKeys[curveKeys.Length - 1].value;
        }
    }

    public struct Keyframe
    {
        public float time;
        public float value;
        public float inTangent;
        public float outTangent;

        public Keyframe(float time, float value) : this(time, value, 0f, 0f)
        {
        }

        public Keyframe(float time, float value, float inTangent, float outTangent)
        {
            this.time = time;
            this.value = value;
            this.inTangent = inTangent;
            this.outTangent = outTangent;
        }
    }
}
