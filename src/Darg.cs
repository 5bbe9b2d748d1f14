/*
 * Drags this UI element under the pointer. On release near `stand` it hides `disappearImage` and
 * shows `showImage` and `text`. After the first release, `Update` eases `showImage` toward
 * `targetTras` every frame.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public partial class Darg:MonoBehaviour,IDragHandler,IEndDragHandler
{
public GameObject stand;public Image disappearImage,showImage;public Text text;public Transform targetTras;private bool move;
public void OnDrag(
PointerEventData eventData){
var cur_RectTransform=GetComponent<RectTransform>();
Vector3 globalMousePos;
RectTransformUtility.ScreenPointToWorldPointInRectangle(cur_RectTransform,eventData.position,eventData.enterEventCamera,out globalMousePos);
cur_RectTransform.position=globalMousePos;}

/// <summary>
/// Dropping within 15 world units of `stand` counts as a hit. `move` is set after any release, hit
/// or not.
/// </summary>
public void OnEndDrag(PointerEventData eventData){if(Vector3.Distance(transform.position,stand.transform.position)<=15){disappearImage.enabled=false;showImage.gameObject.SetActive(true);text.gameObject.SetActive(true);}
move=true;}
/// <summary>
/// Each frame moves 5% of the remaining gap. For example, 100 units away becomes 95, then 90.25, so
/// the image slows as it nears the target.
/// </summary>
private void Update(){if (move) showImage.transform.position=Vector3.Lerp(showImage.transform.position,targetTras.position,0.05f);
}}
