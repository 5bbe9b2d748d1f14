/*
 * Starts background music once and keeps it alive across scene loads.
 */
using UnityEngine;

public partial class VudioPlayer : MonoBehaviour
{
    public AudioSource music;
    public static AudioSource keptMusic;

    private void Start()
    {
        // The static field survives scene changes, so later instances leave the first music
        // playing.
        if (keptMusic != null) return;
        keptMusic = music;
        music.Play();
        DontDestroyOnLoad(music);
    }
}
