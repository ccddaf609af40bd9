// Stand-in for UnityEngine's Space: the frame Transform.Rotate turns in.
namespace UnityEngine
{
    public enum Space
    {
        World,
        Self
    }
}
