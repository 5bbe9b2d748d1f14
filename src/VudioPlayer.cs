using UnityEngine;

public partial class VudioPlayer : MonoBehaviour
{
    public AudioSource music;

    private void Start()
    {
        music.Play();
        // The music object outlives scene loads, so the track carries on across sections.
        DontDestroyOnLoad(music);
    }
}
