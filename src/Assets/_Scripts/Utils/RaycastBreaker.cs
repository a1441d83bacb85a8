/*
 * Empty pointer handlers make this object take down, up and click events, so Unity's event system
 * does not pass them on to parent objects.
 */
using UnityEngine;
using UnityEngine.EventSystems;
public class RaycastBreaker : MonoBehaviour, IPointerUpHandler, IPointerDownHandler, IPointerClickHandler
{

    public void OnPointerDown(PointerEventData eventData)
    {
    }

    public void OnPointerUp(PointerEventData eventData)
    {
    }

    public void OnPointerClick(PointerEventData eventData)
    {
    }
}
