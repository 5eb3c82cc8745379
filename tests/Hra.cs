using System.IO;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;
using TMPro;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the game as the host does: its scenes, its frames, its commands.
static class Hra
{
    // A new start of the program, its statics as they begin; with novy, nothing saved before.
    public static void start(bool novy = true)
    {
        PlayerPrefs.file = Path.Combine(Path.GetTempPath(), "panko_tests_playerprefs.txt");
        if (novy) File.Delete(PlayerPrefs.file);
        PlayerPrefs.Reload();
        _menu.ukaz_hned_levelky = false;
        _menu.hrana_levelka = 0;
        _menu.restore_epoch_time = 0;
        _menu.zivoty = 9;
        _menu.levelka = 1;
        _menu.typ = 1;
        _menu.pole_hviezdy = new int[40];
        _menu.pole_score = new int[40];
        _moje.ukaz_log_txt = false;
        Time.timeScale = 1;
        AudioListener.volume = 1;
        Engine.koniec = false;
        Sceny.mixer = new AudioMixer();
        Sceny.registruj();
        Engine.Load("_menu");
        Engine.Run(1);
    }

    public static void p(string prikaz) { Host.prikaz(prikaz); }
    public static void wait(float s) { Engine.Run(s); }
    public static GameObject go(string cesta) { return Host.najdi(cesta); }
    public static Vector3 poz(string cesta) { return go(cesta).transform.position; }
    public static string text(string cesta) { return go(cesta).GetComponent<TextMeshProUGUI>().text; }
    public static string scena { get { return SceneManager.GetActiveScene().name; } }
    public static float mixer(string meno) { float f; Sceny.mixer.GetFloat(meno, out f); return f; }

    // From the menu through the level grid and the loading screen into the level.
    public static void do_levelu(int n)
    {
        p("call _menu play_btn_click");
        wait(1.5f);
        p("call _menu lev_btn_click lev" + n.ToString("000"));
        wait(3.5f);
    }
}
