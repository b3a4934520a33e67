using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// On-screen stick. horizontal and vertical are the pointer's offset from the stick's centre over
/// radius, held inside the unit circle, and go back to 0 on release.
/// </summary>
public class Joystick : MonoBehaviour, IPointerDownHandler, IDragHandler, IPointerUpHandler
{
    public float radius;
    public float horizontal;
    public float vertical;

    public void OnPointerDown(PointerEventData eventData)
    {
        OnDrag(eventData);
    }

    public void OnDrag(PointerEventData eventData)
    {
        Vector2 offset = Vector2.ClampMagnitude((eventData.position - (Vector2)transform.position) / radius, 1f);
        horizontal = offset.x;
        vertical = offset.y;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        horizontal = 0;
        vertical = 0;
    }
}
