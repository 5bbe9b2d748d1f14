/*
 * Sums horizontal drag distance and, on release, reveals `showImage` if the net movement was
 * rightward. Leftward or zero drags do nothing.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public partial class SwipeAndPlay : MonoBehaviour, IDragHandler, IEndDragHandler
{
    public Image showImage;
    private float _offsetX = 0;

    public void OnDrag(PointerEventData eventData)
    {
        _offsetX += eventData.delta.x;
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        Change(_offsetX);
        _offsetX = 0;
    }

    void Change(float offset)
    {
        // For example, deltas of +30 and -10 total +20, so `dir` is 1 and the image shows.
        var dir = offset > 0 ? 1 : -1;

        if (dir == 1)
        {
            showImage.gameObject.SetActive(true);
        }
     
    }
}
