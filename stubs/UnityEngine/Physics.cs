// Stand-in for UnityEngine's 3D physics pieces the game uses: Rigidbody (moved by its velocity
// each frame, no gravity) and Collider/BoxCollider (axis-aligned boxes for trigger checks).
namespace UnityEngine
{
    public sealed class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }

        /// <summary>Kept for the scene to set; gravity is never applied.</summary>
        public bool useGravity { get; set; } = true;
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }

        /// <summary>World-space box, or false for a collider with no shape.</summary>
        internal virtual bool GetBox(out Vector3 min, out Vector3 max)
        {
            min = max = Vector3.zero;
            return false;
        }
    }

    public sealed class BoxCollider : Collider
    {
        public Vector3 center { get; set; } = Vector3.zero;
        public Vector3 size { get; set; } = Vector3.one;

        /// <summary>Centre at position + center, size scaled by |lossyScale|; rotation ignored.</summary>
        internal override bool GetBox(out Vector3 min, out Vector3 max)
        {
            Vector3 scale = transform.lossyScale;
            Vector3 half = Vector3.Scale(size, new Vector3(Mathf.Abs(scale.x), Mathf.Abs(scale.y), Mathf.Abs(scale.z))) * 0.5f;
            Vector3 middle = transform.position + center;
            min = middle - half;
            max = middle + half;
            return true;
        }
    }
}
