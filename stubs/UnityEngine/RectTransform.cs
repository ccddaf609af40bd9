// Stand-in for UnityEngine's RectTransform: a Transform for UI. With no layout system here,
// anchoredPosition is the local x/y position (anchors and pivot at the parent's centre).
namespace UnityEngine
{
    public sealed class RectTransform : Transform
    {
        public Vector2 anchoredPosition
        {
            get { return new Vector2(localPosition.x, localPosition.y); }
            set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
        }

        public Vector2 sizeDelta { get; set; } = new Vector2(100f, 100f);
    }
}
