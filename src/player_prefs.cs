using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;

public class player_prefs : MonoBehaviour
{
    public AudioMixer masterMixer;
    bool music_zapnuta;
    bool sound_fx_zapnuty;

    void Start()
    {
        nacitaj();
        nastav_tlacidla_zvuku();
    }

    /// <summary>
    /// Reads the saved sound settings (0 on, -80 off, a missing key is on) and sets the mixer as prepni_button does.
    /// </summary>
    public void nacitaj()
    {
        // GetInt gives 0 for a missing key, so a first start has both on. Any non-zero saved value
        // counts as off.
        music_zapnuta = PlayerPrefs.GetInt("music_volume") == 0;
        sound_fx_zapnuty = PlayerPrefs.GetInt("sound_fx_volume") == 0;
        masterMixer.SetFloat("music_volume", music_zapnuta ? _menu.zmena_decibelov_music : -80f);
        masterMixer.SetFloat("sound_fx_volume", sound_fx_zapnuty ? _menu.zmena_decibelov_sound_fx : -80f);
    }

    public void nastav_tlacidla_zvuku()
    {
        nastav_tlacidlo("music_btn", music_zapnuta);
        nastav_tlacidlo("music_toggle", music_zapnuta);
        nastav_tlacidlo("sound_fx_btn", sound_fx_zapnuty);
        nastav_tlacidlo("sound_fx_toggle", sound_fx_zapnuty);
    }

    void nastav_tlacidlo(string meno, bool zapnuty)
    {
        // Each scene holds only one of the two name pairs, and inactive objects are not found;
        // both cases are skipped.
        GameObject tlacidlo = GameObject.Find(meno);
        if (tlacidlo == null)
        {
            return;
        }
        prepni_button pb = tlacidlo.GetComponent<prepni_button>();
        pb.zapnuty = zapnuty;
        // The first image means on.
        tlacidlo.GetComponent<Image>().sprite = zapnuty ? pb.myFirstImage : pb.mySecondImage;
    }
}
