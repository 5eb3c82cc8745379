/*
 * Each method finds a child of this object by name and plays, stops, one-shots, sets the volume of
 * or checks that child's AudioSource.
 */
using UnityEngine;

public class PlaySound : MonoBehaviour
{
    public void zahraj(string str)
    {
        // Find matches a direct child's name or a slash-separated path, not deeper descendants by
        // name alone.
        AudioSource source = transform.Find(str).GetComponent<AudioSource>();
        source.Play();
    }
    public void zastav(string str)
    {
        AudioSource source = transform.Find(str).GetComponent<AudioSource>();
        source.Stop();
    }
    public void zahraj_shot(string str)
    {
        AudioSource source = transform.Find(str).GetComponent<AudioSource>();
        AudioClip clip = source.clip;
        // PlayOneShot lets repeated calls overlap instead of restarting the clip.
        source.PlayOneShot(clip, 1.0f);
    }
    public void zahraj_shot_nanovo(string str)
    {
        AudioSource source = transform.Find(str).GetComponent<AudioSource>();
        AudioClip clip = source.clip;
        // Stopping first cuts off earlier sounds on this source before the new shot starts.
        source.Stop();
        source.PlayOneShot(clip, 1.0f);
    }
    public void hlasitost(string str,float volume)
    {
        AudioSource source = transform.Find(str).GetComponent<AudioSource>();
        source.volume = volume;

    }
    public bool is_playing(string str)
    {
        AudioSource source = transform.Find(str).GetComponent<AudioSource>();
        return source.isPlaying;
    }
}
