// Stand-in for UnityEngine's rendering components the game touches: SpriteRenderer,
// TrailRenderer, Canvas and CanvasGroup. Nothing is drawn; they keep their values.
namespace UnityEngine
{
    public sealed class SpriteRenderer : Component
    {
        public Color color { get; set; } = Color.white;
        public Sprite sprite { get; set; }
    }

    public sealed class TrailRenderer : Component
    {
        public void Clear()
        {
        }
    }

    public sealed class Canvas : Behaviour
    {
    }

    public sealed class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1f;
        public bool interactable { get; set; } = true;
        public bool blocksRaycasts { get; set; } = true;
    }
}
