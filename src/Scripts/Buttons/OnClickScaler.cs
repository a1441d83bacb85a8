using UnityEngine;
using UnityEngine.EventSystems;

public class OnClickScaler : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerClickHandler
{
    public float pressedscale = 0.9f;

    private Vector3 startscale = Vector3.one;

    public void Awake()
    {
        startscale = transform.localScale;
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        transform.localScale = startscale * pressedscale;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        transform.localScale = startscale;
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        foreach (var button in GetComponents<IButton>())
        {
            button.startAction();
        }
    }
}
