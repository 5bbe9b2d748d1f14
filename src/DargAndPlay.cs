/*
 * Drags this UI element with the pointer. Dropping it within 20 units of `stand` reveals
 * `showImage` and snaps the element back to `original`. Any other drop leaves the element where it
 * was released.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public partial class DargAndPlay : MonoBehaviour, IDragHandler, IEndDragHandler
{
    public Transform stand, original;
    public Image showImage;

    public void OnDrag(PointerEventData eventData)
    {
        var curRectTransform = GetComponent<RectTransform>();
        Vector3 globalMousePos;

        // This converts the screen point to a world point on this rectangle's plane, so the
        // element follows the pointer under any canvas camera.
        RectTransformUtility.ScreenPointToWorldPointInRectangle(curRectTransform, eventData.position,
            eventData.enterEventCamera, out globalMousePos);
        curRectTransform.position = globalMousePos;
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        if (Vector3.Distance(transform.position, stand.position) <= 20)
        {
            showImage.gameObject.SetActive(true);
            transform.position = original.position;
        }
    }
}
