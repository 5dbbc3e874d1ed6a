/*
 * Plays this object's own audio once per run, then matches the BackgroundMusic source to the Music
 * preference.
 */
using UnityEngine;

public class PlayBG : MonoBehaviour {
    public static bool AudioBegin = false;
    public GameObject Music_bg;
    void Awake()
    {
        Music_bg = GameObject.Find("BackgroundMusic");

        // The static flag survives scene loads, so later instances skip Play.
        if (!AudioBegin)
        {
            audio.Play();
            AudioBegin = true;
        }
        // A missing key reads as 0, so music plays by default; 1 pauses it.
        if (PlayerPrefs.GetInt("Music") == 0 && !Music_bg.GetComponent<AudioSource>().isPlaying)
        {
            Music_bg.GetComponent<AudioSource>().Play();
        }
        else if (PlayerPrefs.GetInt("Music") == 1 && Music_bg.GetComponent<AudioSource>().isPlaying)
            Music_bg.GetComponent<AudioSource>().Pause();
    }

}
