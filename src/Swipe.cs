/*
 * Sums horizontal drag movement and, on release, slides the images over two seconds with iTween.
 * Swiping left brings `next` to `nowpos` and pushes `image` to `lastpos`. Swiping right brings
 * `last` in and pushes `image` to `nextpos`.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public partial class Swipe : MonoBehaviour, IDragHandler, IEndDragHandler
{
    public Image image, next, last;
    public Transform lastpos, nowpos, nextpos;
    private float _offsetX = 0;

    public void OnDrag(PointerEventData eventData)
    {
        _offsetX += eventData.delta.x;
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        Change(_offsetX);
        // The total is reset so the next swipe starts from zero.
        _offsetX = 0;
    }

    private void Change(float offset)
    {
        // A total of exactly zero counts as a left swipe (-1).
        var dir = offset > 0 ? 1 : -1;

        if (dir == -1 && next != null)
        {
            iTween.MoveTo(image.gameObject, lastpos.transform.position, 2f);
            iTween.MoveTo(next.gameObject, nowpos.transform.position, 2f);
        }

        if (dir == 1 && last != null)
        {
            iTween.MoveTo(image.gameObject, nextpos.transform.position, 2f);
            iTween.MoveTo(last.gameObject, nowpos.transform.position, 2f);
        }
    }
}
