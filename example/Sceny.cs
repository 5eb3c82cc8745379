// The host's scenes: blank placeholder objects under the names and paths that the game's scripts
// look up, with the components they get. Unity's scene files play this part in the real game.
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// Each builder creates a scene's objects from scratch, under the names the game's scripts look up.
/// </summary>
public static class Sceny
{
    // The mixer asset, shared by every scene.
    public static AudioMixer mixer = new AudioMixer();

    public static void registruj()
    {
        SceneManager.scenes["_menu"] = menu;
        SceneManager.scenes["_scene_medzi"] = medzi;
        // ToString("000") pads to three digits, giving level001 to level040, all built by the same
        // level method.
        for (int i = 1; i <= 40; i++) SceneManager.scenes["level" + i.ToString("000")] = level;
        SceneManager.scenes["test_level"] = level;
        // The editor and chyba scenes are empty.
        SceneManager.scenes["level_editor"] = () => { };
        SceneManager.scenes["chyba"] = () => { };
    }

    /// <summary>
    /// Creates a named object under rodic at (x, y, 0). With aktivny false, GameObject.Find skips
    /// it and everything under it.
    /// </summary>
    static GameObject o(string meno, GameObject rodic, float x = 0, float y = 0, bool aktivny = true)
    {
        GameObject go = new GameObject(meno);
        if (rodic != null) go.transform.parent = rodic.transform;
        go.transform.position = new Vector3(x, y, 0);
        go.SetActive(aktivny);
        return go;
    }

    static TextMeshProUGUI txt(string meno, GameObject rodic, float y = 0)
    {
        return o(meno, rodic, 0, y).AddComponent<TextMeshProUGUI>();
    }

    // What every scene holds; gives its Canvas.
    static GameObject spolocne(string music, string sound_fx)
    {
        GameObject kamera = o("kamera", null);
        // The camera sits at z -10, behind the plane at z 0 where everything else is placed.
        kamera.transform.position = new Vector3(0, 0, -10);
        kamera.AddComponent<Camera>();
        kamera.AddComponent<Awesome2DCamera>();
        o("appodeal", null).AddComponent<AppodealDemo>();
        GameObject canvas = o("Canvas", null);
        GameObject gramec = o("gramec", canvas);
        gramec.AddComponent<PlaySound>();
        // Each sound is its own child of gramec: an AudioSource whose clip carries the object's
        // name.
        foreach (string zvuk in new[] { "xmelodia1", "melodia2", "melodia3", "svih3", "vybuch_big", "potlesk1", "positivewin" })
            o(zvuk, gramec).AddComponent<AudioSource>().clip = new AudioClip { name = zvuk };
        // This starts inactive, so GameObject.Find does not see it, while the host's
        // najdi("Canvas/log_txt") still does.
        o("log_txt", canvas, 0, 0, false).AddComponent<Text>();
        o("zakrytie", o("Canvas_zakrytie", null)).AddComponent<Image>();
        GameObject canvas_restore = o("Canvas_restore", null);
        // restore_menu gets the script and cas_txt goes under it, since the chain gives back
        // restore_menu's object as the parent. At x 2500 it starts off to the side.
        txt("cas_txt", o("restore_menu", canvas_restore, 2500).AddComponent<restore_menu_skript>().gameObject);
        o("premium_menu", canvas_restore, 2500);
        // The options background starts fully transparent.
        o("options_pozadie", canvas).GetComponent<RectTransform>().alpha = 0;
        // Placed at x -1600, off to the left.
        GameObject options = o("options_menu", canvas, -1600);
        player_prefs pp = o("player_prefs", null).AddComponent<player_prefs>();
        // Every scene's player_prefs and sound buttons get the one static mixer, so its volume
        // settings outlive scene changes.
        pp.masterMixer = mixer;
        // The two sound buttons take their names from the caller. The menu and the between scene
        // use music_btn and sound_fx_btn, and levels use the _toggle pair. player_prefs looks up
        // all four and skips those absent.
        foreach (string meno in new[] { music, sound_fx })
        {
            GameObject btn = o(meno, options);
            btn.AddComponent<Image>();
            prepni_button pb = btn.AddComponent<prepni_button>();
            // Sprite names end in _on and _off so that show reveals which state a button displays.
            pb.myFirstImage = new Sprite { name = meno + "_on" };
            pb.mySecondImage = new Sprite { name = meno + "_off" };
            pb.masterMixer = mixer;
            pb.pp = pp;
        }
        return canvas;
    }

    static void menu()
    {
        GameObject canvas = spolocne("music_btn", "sound_fx_btn");
        o("_menu", null).AddComponent<_menu>();
        o("titulok", canvas, 0, 166);
        // The four menu buttons share x 431.
        foreach (string meno in new[] { "play_btn", "editor_btn", "options_btn", "how_btn" }) o(meno, canvas, 431);
        o("how_menu", canvas, -3200);
        o("how_pozadie", canvas).GetComponent<RectTransform>().alpha = 0;
        o("cheat_menu", canvas, -1600);

        // The level picker and, below, the hero menu start at y 1200, above the view.
        GameObject levelky = o("levelky", canvas, 0, 1200);
        txt("total_score", levelky);
        txt("total_stars", levelky);
        txt("zivoty_txt", levelky);
        o("premium_btn2", levelky);
        // The arrow under hero_btn starts hidden.
        o("sipka01", o("hero_btn", levelky), 0, 0, false);
        GameObject levs = o("levs", levelky);
        ScrollSnapRect pager = levs.AddComponent<ScrollSnapRect>();
        pager.prevButton = o("prev_btn", levs);
        pager.nextButton = o("next_btn", levs);
        GameObject lev_btns = o("lev_btns", levs);
        for (int i = 1; i <= 40; i++)
        {
            GameObject btn = o("lev" + i.ToString("000"), lev_btns);
            btn.AddComponent<Button>();
            btn.AddComponent<zmen_kurzor>();
            GameObject hviezdy = o("hviezdy", btn);
            for (int h = 1; h <= 3; h++) o("hviezda0" + h, hviezdy);
            o("zamok", btn);
            // Only levels 21 to 40 carry the premium picture.
            if (i > 20) o("premium_obr", btn);
        }

        GameObject hero_menu = o("hero_menu", canvas, 0, 1200);
        o("left_btn", hero_menu);
        o("right_btn", hero_menu);
        txt("total_stars2", hero_menu);
        o("choose_btn", hero_menu);
        o("you_need", hero_menu);

        // Here ragdoll_panko is a root object holding the six hero renderers. In levels it sits
        // under panko, which gives the torso path the host uses.
        GameObject panko = o("ragdoll_panko", null);
        panko.AddComponent<move_controller_script>();
        for (int i = 1; i <= 6; i++) o("hero0" + i, panko).AddComponent<Renderer>();
    }

    static void medzi()
    {
        GameObject canvas = spolocne("music_btn", "sound_fx_btn");
        o("bar", canvas).AddComponent<Image>();
        o("preloader", null).AddComponent<preloader_skript>();
    }

    static void level()
    {
        GameObject canvas = spolocne("music_toggle", "sound_fx_toggle");
        o("_game", null).AddComponent<_game>();
        txt("time_txt", canvas);
        txt("level_txt", canvas);
        txt("napoveda_txt", canvas, 104);
        o("editor_btn", canvas);
        o("hviezdicky", canvas);
        TextMeshProUGUI zivoty = txt("zivoty_txt", canvas);
        o("particles_zivoty", zivoty.gameObject).AddComponent<ParticleSystem>();
        o("particles_zivoty_failed", zivoty.gameObject).AddComponent<ParticleSystem>();
        // Both failed and well_done have a child named buttons, so a bare "buttons" is ambiguous;
        // give the parent in the path.
        o("buttons", o("failed", canvas, 1600));
        o("buttons", o("well_done", canvas, 1600, 0, false).AddComponent<well_done_skript>().gameObject);

        GameObject torso = o("torso", o("ragdoll_panko", o("panko", null)));
        torso.AddComponent<Rigidbody>();
        torso.AddComponent<Collider>();

        GameObject posuvak = o("posuvak", null, 3);
        // Tilted 30 degrees about z; show reports the rotation back as Euler angles.
        posuvak.transform.rotation = Quaternion.Euler(0, 0, 30);
        posuvak.AddComponent<MeshCollider>();
        posuvak.AddComponent<posuvak_skript>();

        GameObject plosina = o("plosina", null, 6);
        plosina.AddComponent<Rigidbody>();
        plosina.AddComponent<posuvanie_skript>().rychlost = 2;

        GameObject ramp = o("ramp", null, 9);
        ramp.transform.rotation = Quaternion.Euler(0, 0, 20);
        ramp.AddComponent<MeshCollider>();
        ramp.AddComponent<ramp_skript>();

        GameObject prenasledovac = o("prenasledovac", null, 1.5f);
        // Kinematic, so the stub's AddForce and AddTorque leave its velocity alone.
        prenasledovac.AddComponent<Rigidbody>().isKinematic = true;
        prenasledovac.AddComponent<prenasledovac_skript>().oneskorenie = 1;

        GameObject pozadie = o("pozadie", null);
        pozadie.AddComponent<pozadie_skript>();
        for (int i = 1; i <= 3; i++) o("pozadie0" + i, pozadie);
    }
}
