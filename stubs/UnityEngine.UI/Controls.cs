// Stand-in for UnityEngine.UI's Button (onClick), Slider (value kept in 0..1) and Shadow
// (an effect that can be switched off).
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
        public class ButtonClickedEvent : UnityEvent
        {
        }

        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
    }

    public class Slider : MonoBehaviour
    {
        private float current;

        public float value
        {
            get { return current; }
            set { current = Mathf.Clamp01(value); }
        }
    }

    public class Shadow : MonoBehaviour
    {
    }
}
