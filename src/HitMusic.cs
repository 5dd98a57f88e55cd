/*
 * HitBtn plays hitAudio unless it is already playing. Its volume is re-read every frame from the
 * integer "sound" preference.
 */
using UnityEngine;

public class HitMusic : MonoBehaviour
{
    public AudioSource hitAudio;
    private void Awake()
    {
        hitAudio.volume = PlayerPrefs.GetInt("sound");
    }
    public void HitBtn()
    {
        if(!hitAudio.isPlaying)
        {
            hitAudio.Play();
        }
    }
    private void Update()
    {
        hitAudio.volume = PlayerPrefs.GetInt("sound");
    }
}
