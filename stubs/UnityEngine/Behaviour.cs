// Stand-in for UnityEngine's Behaviour: a component that can be switched on and off.
namespace UnityEngine
{
    public class Behaviour : Component
    {
        internal bool isEnabled = true;

        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (value != isEnabled)
                {
                    isEnabled = value;
                    if (this is MonoBehaviour behaviour)
                    {
                        Engine.EnabledChanged(behaviour);
                    }
                }
            }
        }
    }
}
