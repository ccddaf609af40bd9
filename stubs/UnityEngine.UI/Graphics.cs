// Stand-in for UnityEngine.UI's graphics: Graphic (color) and the Text, Image and RawImage
// built on it. Nothing is drawn; they keep what they are given.
namespace UnityEngine.UI
{
    public abstract class Graphic : MonoBehaviour
    {
        public Color color { get; set; } = Color.white;
    }

    public class Text : Graphic
    {
        public string text { get; set; } = "";
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }

        /// <summary>Would size the rect to the sprite; sprites have no size here, so nothing changes.</summary>
        public void SetNativeSize()
        {
        }
    }

    public class RawImage : Graphic
    {
        public Texture texture { get; set; }
    }
}
