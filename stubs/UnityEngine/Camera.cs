// Stand-in for UnityEngine's Camera. Screen and world coordinates are the same here, so the
// two conversions are identities (and so inverse to each other).
namespace UnityEngine
{
    public sealed class Camera : Behaviour
    {
        /// <summary>The first live, active, enabled camera tagged "MainCamera".</summary>
        public static Camera main
        {
            get
            {
                foreach (Object o in Engine.FindLive(typeof(Camera)))
                {
                    Camera camera = (Camera)o;
                    if (camera.enabled && camera.tag == "MainCamera")
                    {
                        return camera;
                    }
                }
                return null;
            }
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            return position;
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return position;
        }
    }
}
