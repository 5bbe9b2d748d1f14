/*
 * Loops the `VideoPlayer` on this object and copies its output texture into the `RawImage` beside
 * it every frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;

public partial class VideoPlay : MonoBehaviour
{
    private VideoPlayer videoPlayer;
    private RawImage rawImage;

    private void Start()
    {
        videoPlayer = GetComponent<VideoPlayer>();
        videoPlayer.isLooping = true;
        rawImage = GetComponent<RawImage>();
    }

    private void Update()
    {
        // The texture stays null until the player has a frame, so nothing is copied before then.
        if (videoPlayer.texture == null)
        {
            return;
        }

        rawImage.texture = videoPlayer.texture;
    }
}
