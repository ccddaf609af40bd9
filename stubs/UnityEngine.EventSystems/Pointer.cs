// Stand-in for UnityEngine.EventSystems' click handling: the IPointerClickHandler interface and
// the PointerEventData it receives (no fields are read by the game).
namespace UnityEngine.EventSystems
{
    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public class PointerEventData
    {
    }
}
