/*
 * Plays the attached video once, showing it through the sibling `RawImage`. The whole object is
 * deactivated as soon as the player reports paused.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;

public partial class VideoPlayOnce : MonoBehaviour
{
    private VideoPlayer videoPlayer;
    private RawImage rawImage;

    private void Start()
    {
        videoPlayer = GetComponent<VideoPlayer>();
        videoPlayer.isLooping = false;
        rawImage = GetComponent<RawImage>();
    }

    private void Update()
    {
        if (videoPlayer.texture == null)
        {
            return;
        }

        rawImage.texture = videoPlayer.texture;

        // This runs only after a texture exists, so the object is not disabled before the first
        // frame.
        if (videoPlayer.isPaused)
        {
            this.gameObject.SetActive(false);
        }
    }
}
