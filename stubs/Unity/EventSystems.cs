// Stand-in for UnityEngine.EventSystems: pointer handler interfaces and event data.
namespace UnityEngine.EventSystems
{
    public class PointerEventData { }

    public interface IPointerClickHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
}
