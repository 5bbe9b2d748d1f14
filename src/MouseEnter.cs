/*
 * Shows `show` and plays the door clip once at full volume when the pointer enters, and hides
 * `show` when it leaves. It needs an `AudioSource` on the same object.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;


public partial class MouseEnter : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public Image show;
    public AudioClip OpenDoorSound;
    private AudioSource source;

    private void Start()
    {
        source = GetComponent<AudioSource>();
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        show.gameObject.SetActive(true);
        source.PlayOneShot(OpenDoorSound, 1f);
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        show.gameObject.SetActive(false);
    }
}
