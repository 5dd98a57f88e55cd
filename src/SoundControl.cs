/*
 * Plays named effect clips and sets the background volume every frame from the integer "music"
 * preference. ins points at the most recently awakened instance.
 */
using UnityEngine;
using System.Collections.Generic;

public class SoundControl : MonoBehaviour {
    public static SoundControl ins;

    AudioSource aud;

    [Header("音效")]
    public AudioClip[] audios;

    Dictionary<string, AudioClip> sounds = new Dictionary<string, AudioClip>();


    private void Awake()
    {
        ins = this;

        aud = GetComponent<AudioSource>();
        aud.volume = PlayerPrefs.GetInt("music");


        for (int i = 0; i < audios.Length; i++)
        {
            // Clips are keyed by asset name, so if two clips share a name, the later one replaces
            // the earlier.
            sounds[audios[i].name] = audios[i];
        }
    }

    private void Update()
    {
        aud.volume = PlayerPrefs.GetInt("music");
    }

    public void PlayingSound(string _soundName)
    {
        // An unknown name throws KeyNotFoundException. The clip plays at the world origin at the
        // "sound" preference's volume.
        AudioSource.PlayClipAtPoint(sounds[_soundName], Vector3.zero, PlayerPrefs.GetInt("sound"));
    }
}
