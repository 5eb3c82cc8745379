/*
 * Toggles music or sound effects on click, with the GameObject's name choosing which. It sets the
 * mixer parameter to the _menu level or to -80 dB, swaps the sprite, and saves 0 or -80 in
 * PlayerPrefs. Then player_prefs reloads and refreshes the sound buttons.
 */
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.Audio;

public class prepni_button : MonoBehaviour
{
    
    public Sprite myFirstImage;
    public Sprite mySecondImage;
    public bool zapnuty = true;
    public AudioMixer masterMixer;
    public player_prefs pp;

    Image image;
    // Start is called before the first frame update
    void Start()
    {
        image = GetComponent<Image>();
        
    }

    public void prepni()
    {
        zapnuty = !zapnuty;
        // The non-short-circuit | checks both names; either name picks the music branch.
        if(gameObject.name == "music_btn" | gameObject.name == "music_toggle")
        {
            
            if(zapnuty)
            {
                masterMixer.SetFloat("music_volume", _menu.zmena_decibelov_music);
                image.sprite = myFirstImage;
                // The stored value is 0 for on and -80 for off, whatever mixer level was just
                // applied.
                PlayerPrefs.SetInt("music_volume", 0);
            }
            else{
                masterMixer.SetFloat("music_volume", -80f);
                image.sprite = mySecondImage;
                PlayerPrefs.SetInt("music_volume", -80);
            }
        }
        if(gameObject.name == "sound_fx_btn" | gameObject.name == "sound_fx_toggle")
        {
            if(zapnuty)
            {
                masterMixer.SetFloat("sound_fx_volume", _menu.zmena_decibelov_sound_fx);
                image.sprite = myFirstImage;
                PlayerPrefs.SetInt("sound_fx_volume", 0);
            }
            else{
                masterMixer.SetFloat("sound_fx_volume", -80f);
                image.sprite = mySecondImage;
                PlayerPrefs.SetInt("sound_fx_volume", -80);
            }
        }
        PlayerPrefs.Save();
        pp.nacitaj();
        pp.nastav_tlacidla_zvuku();


    }
}
