// Stand-in for UnityEngine's Input, with the host side the start program uses to feed it.
// Whatever the host presses or touches shows up on the next frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        private static readonly HashSet<KeyCode> queuedKeys = new HashSet<KeyCode>();
        private static readonly HashSet<int> queuedDown = new HashSet<int>();
        private static readonly HashSet<int> queuedUp = new HashSet<int>();
        private static readonly Queue<Touch> queuedTouches = new Queue<Touch>();
        private static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        private static readonly HashSet<int> buttonsDown = new HashSet<int>();
        private static readonly HashSet<int> buttonsUp = new HashSet<int>();
        private static bool touching;
        private static Touch touch;

        public static int touchCount => touching ? 1 : 0;

        public static Touch GetTouch(int index)
        {
            if (!touching || index != 0)
            {
                throw new System.ArgumentException("Index out of bounds.");
            }
            return touch;
        }

        public static bool GetMouseButtonDown(int button) => buttonsDown.Contains(button);
        public static bool GetMouseButtonUp(int button) => buttonsUp.Contains(button);
        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);

        // Host side (not Unity API).

        public static void PressKey(KeyCode key) => queuedKeys.Add(key);
        public static void PressMouseButton(int button) => queuedDown.Add(button);
        public static void ReleaseMouseButton(int button) => queuedUp.Add(button);

        /// <summary>One touch, phase Began on the next frame and Stationary after.</summary>
        public static void BeginTouch(Vector2 position) => queuedTouches.Enqueue(new Touch(position, TouchPhase.Began));

        /// <summary>Moves the touch: phase Moved for one frame.</summary>
        public static void MoveTouch(Vector2 position) => queuedTouches.Enqueue(new Touch(position, TouchPhase.Moved));

        /// <summary>Phase Ended on the next frame, then no touch.</summary>
        public static void EndTouch() => queuedTouches.Enqueue(new Touch(Vector2.zero, TouchPhase.Ended));

        /// <summary>Start of a frame: what was queued becomes this frame's input (one touch event per frame).</summary>
        internal static void BeginFrame()
        {
            Move(queuedKeys, keysDown);
            Move(queuedDown, buttonsDown);
            Move(queuedUp, buttonsUp);
            if (queuedTouches.Count > 0)
            {
                Touch next = queuedTouches.Dequeue();
                if (next.phase == TouchPhase.Ended)
                {
                    next.position = touch.position;
                }
                if (touching || next.phase == TouchPhase.Began)
                {
                    touching = true;
                    touch = next;
                }
            }
        }

        /// <summary>End of a frame: one-frame input is cleared.</summary>
        internal static void EndFrame()
        {
            keysDown.Clear();
            buttonsDown.Clear();
            buttonsUp.Clear();
            if (touch.phase == TouchPhase.Ended)
            {
                touching = false;
            }
            touch.phase = TouchPhase.Stationary;
        }

        internal static void Reset()
        {
            queuedKeys.Clear();
            queuedDown.Clear();
            queuedUp.Clear();
            queuedTouches.Clear();
            EndFrame();
            touching = false;
            touch = default;
        }

        private static void Move<T>(HashSet<T> from, HashSet<T> to)
        {
            to.Clear();
            to.UnionWith(from);
            from.Clear();
        }
    }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }

        public Touch(Vector2 position, TouchPhase phase)
        {
            this.position = position;
            this.phase = phase;
        }
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public enum KeyCode
    {
        None = 0,
        Space = 32,
        A = 97,
        B = 98
    }
}
