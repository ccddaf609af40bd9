// Stand-in for UnityEngine's Animator: remembers the state it was put in and when, and reports
// it through GetCurrentAnimatorStateInfo. Every state lasts one second of scaled time.
namespace UnityEngine
{
    public sealed class Animator : Behaviour
    {
        private string stateName = "Idle";
        private double stateStart;

        /// <summary>Enters the named state (a name on "Base Layer"), starting its clock at 0.</summary>
        public void Play(string stateName)
        {
            this.stateName = stateName;
            stateStart = Engine.clock;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo(stateName, (float)(Engine.clock - stateStart));
        }
    }

    public struct AnimatorStateInfo
    {
        private readonly string stateName;

        internal AnimatorStateInfo(string stateName, float normalizedTime)
        {
            this.stateName = stateName;
            this.normalizedTime = normalizedTime;
        }

        /// <summary>Time in the state, in state lengths (one second each here); keeps growing past 1.</summary>
        public float normalizedTime { get; }

        /// <summary>True for the state's name alone or with its layer ("Base Layer.name").</summary>
        public bool IsName(string name)
        {
            return name == stateName || name == "Base Layer." + stateName;
        }
    }
}
