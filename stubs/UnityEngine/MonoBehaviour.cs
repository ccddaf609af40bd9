// Stand-in for UnityEngine's MonoBehaviour: the base of game scripts. The engine finds their
// messages (Awake, OnEnable, Start, Update, ...) by reflection; the flags track which were sent.
namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool enableSent;
        internal bool started;

        /// <summary>Calls the method named methodName (private ones too) after time seconds of scaled time.</summary>
        public void Invoke(string methodName, float time)
        {
            Engine.AddTimer(time, () =>
            {
                if (!destroyed && !Messages.Send(this, methodName, null, false))
                {
                    Debug.LogError("Trying to Invoke method: " + GetType().Name + "." + methodName + " couldn't be called.");
                }
            });
        }
    }
}
