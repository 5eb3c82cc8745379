/*
 * Runs a level scene's UI flow. On start it fades out a full-screen cover, starts background
 * music, shows the remaining lives and begins loading "_scene_medzi" in the background with
 * activation held back. While neither the win panel nor the fail panel is up, a physics-step
 * counter writes the elapsed play time to a label. The static flags well_done_vybehlo and
 * failed_vybehlo are the shared state: zavolaj_well_done and failed_prid each set one, and Update
 * reads them to map Space to continue or restart. Every exit path sets _menu.scena_po_medziscene
 * and then calls spusti_nacitanu_scenu, which fades the cover in before releasing the preloaded
 * scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.SceneManagement;

public class _game : MonoBehaviour
{
    private PlaySound ps;

    RectTransform zakrytie;
    RectTransform options_menu;
    RectTransform options_poz;
    RectTransform failed;
    /// <summary>
    /// Static, so the value outlives a scene reload, which is why Start clears it along with
    /// well_done_vybehlo.
    /// </summary>
    public static bool failed_vybehlo;
    public static int cas_hry;
    TextMeshProUGUI time_txt;
    TextMeshProUGUI level_txt;
    TextMeshProUGUI napoveda_txt;
    /// <summary>
    /// Tracks whether the options menu is open, so Escape and F1 toggle between opening and closing
    /// it.
    /// </summary>
    bool options_menu_prislo;
    TextMeshProUGUI zivoty_txt;

    public static bool well_done_vybehlo = false;
    void Start()
    {
        _menu.ukaz_hned_levelky = true;
        well_done_vybehlo = false;

        failed_vybehlo = false;

        ps = GameObject.Find("Canvas/gramec").GetComponent<PlaySound>();
        options_menu = GameObject.Find("options_menu").GetComponent<RectTransform>();
        options_poz = GameObject.Find("options_pozadie").GetComponent<RectTransform>();
        failed = GameObject.Find("Canvas/failed").GetComponent<RectTransform>();
        time_txt = GameObject.Find("Canvas/time_txt").GetComponent<TextMeshProUGUI>();
        level_txt = GameObject.Find("Canvas/level_txt").GetComponent<TextMeshProUGUI>();
        napoveda_txt = GameObject.Find("Canvas/napoveda_txt").GetComponent<TextMeshProUGUI>();
        level_txt.text = "level " + _moje.levelka_podla_sceny();
        zakrytie = GameObject.Find("Canvas_zakrytie").transform.Find("zakrytie").GetComponent<RectTransform>();
        zakrytie.gameObject.SetActive(true);
        // A zero-duration tween makes the cover opaque at once, and its completion starts
        // melodia2.
        LeanTween.alpha(zakrytie, 1, 0).setOnComplete(() => {
            zahraj_melodiu2();
        });
        // The wait before the cover starts its 2 second fade-out: 0.2 s normally, 1.0 s in
        // test_level.
        float len = 0.2f;
        if (SceneManager.GetActiveScene().name == "test_level")
        {
            len = 1.0f;
        }

        // The load runs now but cannot activate until spusti_nacitanu_scenu sets
        // allowSceneActivation, so any exit button can use it later.
        StartCoroutine(AsynchronousLoad("_scene_medzi"));
        LeanTween.alpha(zakrytie, 0, 2).setDelay(len).setOnComplete(() =>
        {
            zakrytie.gameObject.SetActive(false);

            options_menu.gameObject.SetActive(false);
            // A failure can happen during the delay and fade, and in that case the fail panel must
            // stay visible.
            if (!failed_vybehlo)
            {
                failed.gameObject.SetActive(false);
            }

            AppodealDemo.skript.ukaz_banner();

        });

        zivoty_txt = GameObject.Find("Canvas/zivoty_txt").GetComponent<TextMeshProUGUI>();
        // Without the no_ads key the label shows the lives count, and with it two sprites replace
        // the number.
        if (!PlayerPrefs.HasKey("no_ads"))
            zivoty_txt.text = "<sprite=3>" + _menu.zivoty;
        else 
        {
            zivoty_txt.text = "<sprite=3><sprite=2>";
        }
    }


    void FixedUpdate()
    {
        if (!well_done_vybehlo && !failed_vybehlo)
        {
            // timeSinceLevelLoad is scaled time, so dividing by the 1.8 scale set in spusti_hru
            // gives real seconds. For example, 18 scaled seconds / 1.8 = 10 shown.
            cas_hry = (int)(Time.timeSinceLevelLoad / Time.timeScale);
            string s = cas_hry.ToString();
            time_txt.text = "time: " + s;
        }
    }
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            if (well_done_vybehlo)
            {
                continue_btn_click();

            }
            // If both flags were set, only continue runs, because this branch excludes the win
            // case.
            if (failed_vybehlo && !well_done_vybehlo)
            {
                restart_btn_click();

            }
        }

        if (Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.F1))
        {
            if (!options_menu_prislo)
            {
                options_menu_prid();
            }
            else
            {
                options_menu_odid();
            }
        }
        // R restarts regardless of the flags or the options menu.
        if (Input.GetKeyDown(KeyCode.R))
        {
            restart_btn_click();
        }
    }

    public void zavolaj_well_done()
    {
        // Win and fail exclude each other: whichever is first sets its flag, and later calls
        // return here.
        if ((well_done_vybehlo) || (failed_vybehlo))
            return;
        well_done_vybehlo = true;
        time_txt.gameObject.SetActive(false);
        ps.zahraj_shot("svih3");
        ps.zahraj_shot("potlesk1");
        _menu.zemetrasenie(0.4f, 0.12f);
        // After 1 s, melodia2 is stopped and melodia3 replaces it.
        LeanTween.delayedCall(1.0f, () =>
        {
            ps.zastav("melodia2");
            zahraj_melodiu3();
        });

        GameObject.Find("Canvas").transform.Find("well_done").GetComponent<well_done_skript>().well_done_prid();

        // The camera offset is eased to zero over 2 s, but only when no object named pogo01
        // exists.
        if (GameObject.Find("pogo01") == null)
        {
            Awesome2DCamera awe = Camera.main.GetComponent<Awesome2DCamera>();
            LeanTween.value(gameObject, awe.offset, Vector3.zero, 2f).setOnUpdate(
                (Vector3 vec_val) =>
                {
                    awe.offset = vec_val;
                });
        }

        // Lives are refilled and saved only when hrana_levelka equals levelka - 1, for example 4
        // when levelka is 5. The label updates later, after this 3 s delay plus the 2 s delay
        // inside animuj_zivoty_well_done.
        if (_menu.hrana_levelka == _menu.levelka - 1)
        {
            if (!PlayerPrefs.HasKey("no_ads"))
            {
                dopln_zivoty();
                LeanTween.delayedCall(3.0f, () =>
                {
                    animuj_zivoty_well_done();
                });
            }
        }
    }

    public static void dopln_zivoty()
    {
        // zivoty_max is indexed by levelka - 1, so levelka must be at least 1 and no larger than
        // the array length.
        _menu.zivoty = _menu.zivoty_max[_menu.levelka - 1];
        _menu.uloz_hru();
    }

    //////////////////////////////////////////////
    //
    //OPTIONS_MENU
    // 
    public void options_menu_prid()
    {
        options_menu_prislo = true;

        options_menu.gameObject.SetActive(true);

        // If either restore or premium menu is absent, its reference stays null and the move is
        // skipped.
        RectTransform restore_menu_RT = GameObject.Find("Canvas_restore/restore_menu")?.GetComponent<RectTransform>();
        RectTransform premium_menu_RT = GameObject.Find("Canvas_restore/premium_menu")?.GetComponent<RectTransform>();

        if (restore_menu_RT != null)
        {
            LeanTween.moveX(restore_menu_RT, 2500, 0);
        }
        if (premium_menu_RT != null)
        {
            LeanTween.moveX(premium_menu_RT, 2500, 0);
        }

        // Two instant alpha tweens; the later one leaves the backdrop at half opacity.
        LeanTween.alpha(options_poz, 0, 0);
        LeanTween.alpha(options_poz, 0.5f, 0);
        LeanTween.moveX(options_menu, 0, 0);


        // The panel buttons are hidden so they can't be clicked through the open menu.
        buttony_aktivne(false);

        zastav_hru();
    }
    public void options_menu_odid()
    {
        options_menu_prislo = false;
        // The menu is moved off-screen to x = -1600 and deactivated, matching the x = 0 position
        // set when it opens.
        LeanTween.moveX(options_menu, -1600, 0);
        options_menu.gameObject.SetActive(false);

        buttony_aktivne(true);

        spusti_hru();

    }
    public void buttony_aktivne(bool pravda)
    {
        // GameObject.Find returns only active objects, so a panel that isn't showing is skipped.
        if (GameObject.Find("well_done") != null)
        {
            if (GameObject.Find("well_done").transform.Find("buttons") != null)
            {
                GameObject.Find("well_done").transform.Find("buttons").gameObject.SetActive(pravda);
            }
        }
        if (GameObject.Find("failed") != null)
        {
            if (GameObject.Find("failed").transform.Find("buttons") != null)
            {
                GameObject.Find("failed").transform.Find("buttons").gameObject.SetActive(pravda);
            }
        }


    }
    public static void zastav_hru()
    {
        // With timeScale 0, FixedUpdate stops, so the time label freezes while the menu is open.
        Time.timeScale = 0;
        AudioListener.volume = 0;
    }
    public static void spusti_hru()
    {
        // Play resumes at 1.8, not 1, and the time label divides by this scale.
        Time.timeScale = 1.8f;
        AudioListener.volume = 1;
    }

    public void failed_prid()
    {
        if (GameObject.Find("Canvas/editor_btn") != null)
        {
            GameObject.Find("Canvas/editor_btn").SetActive(false);
        }
        Awesome2DCamera awe = Camera.main.GetComponent<Awesome2DCamera>();
        LeanTween.value(gameObject, awe.offset, Vector3.up * 0.2f, 2f).setOnUpdate(
                (Vector3 vec_val) =>
                {
                    awe.offset = vec_val;
                });

        LeanTween.value(gameObject, Camera.main.orthographicSize, 5, 2f).setOnUpdate(
                (float val) =>
                {
                    Camera.main.orthographicSize = val;
                });


        // The restore time is set when this failure uses the last life. For example, with zivoty 1
        // it becomes now + pridavok_v_sekundach, and then zivoty drops to 0. With no_ads the time
        // is still set, but lives are not reduced.
        if (_menu.zivoty <= 1)
        {
            _menu.restore_epoch_time = ((_menu.current_epoch_time()) + restore_menu_skript.pridavok_v_sekundach);
        }
       
        if (_menu.zivoty > 0)
        {
            if (!PlayerPrefs.HasKey("no_ads"))
            {
                _menu.zivoty--;
            }
        }
        
        // Saving is skipped when hrana_levelka is 0.
        if (_menu.hrana_levelka != 0)
        {
            _menu.uloz_hru();
        }
        if (!PlayerPrefs.HasKey("no_ads"))
        {
            animuj_zivoty_failed();
        }

        if (GameObject.Find("Canvas/hviezdicky") != null)
        {
            GameObject.Find("Canvas/hviezdicky").SetActive(false);
        }


        print("failed_prid()");

        // The panel is activated first and then slid to x = 0 over 0.75 s.
        failed.gameObject.SetActive(true);
        failed_vybehlo = true;

        time_txt.gameObject.SetActive(false);

        LeanTween.moveX(failed, 0, 0.75f);
        ps.zahraj_shot("svih3");
    }

    void animuj_zivoty_failed()
    {
        // After a 1 s delay the label scales to one and back, and only then is the already
        // decremented count written.
        LeanTween.scale(zivoty_txt.gameObject, Vector3.one, 0.2f).setDelay(1).setLoopPingPong(1).setOnComplete(() =>
        {
            zivoty_txt.text = "<sprite=3>" + _menu.zivoty;
            zivoty_txt.transform.Find("particles_zivoty_failed").GetComponent<ParticleSystem>().Play();
        });



    }

    public void animuj_zivoty_well_done()
    {
        // The label shrinks to zero and back, and the refilled count appears when the tween
        // completes.
        LeanTween.scale(zivoty_txt.gameObject, Vector3.zero, 0.2f).setDelay(2).setLoopPingPong(1).setOnComplete(() =>
        {
            zivoty_txt.text = "<sprite=3>" + _menu.zivoty;
            ps.zahraj_shot("positivewin");
            zivoty_txt.transform.Find("particles_zivoty").GetComponent<ParticleSystem>().Play();
        });


    }


    public void continue_btn_click()
    {

        // Time and audio are restored first, because the game may have been paused by the options
        // menu.
        spusti_hru();

        _menu.scena_po_medziscene = "_menu";
        spusti_nacitanu_scenu();
    }

    public void restart_btn_click()
    {

        spusti_hru();

        //kontrola na restore

        if (_menu.restore_deltatime() > 0)
        {
            // While restore time remains, the restore menu opens instead of reloading, except in
            // test_level.
            if (SceneManager.GetActiveScene().name != "test_level")
            {
                GameObject.Find("Canvas_restore/restore_menu").GetComponent<restore_menu_skript>().restore_menu_prid();
                return;
            }
        }

        // A restart reloads the current scene by name, by way of the intermediate scene.
        _menu.scena_po_medziscene = SceneManager.GetActiveScene().name;
        spusti_nacitanu_scenu();
    }
    public void zahraj_melodiu2()
    {
        ps.zahraj("melodia2");
    }

    public void zahraj_melodiu3()
    {
        ps.zahraj("melodia3");
    }


    bool parna_levelka()
    {
        bool vrat = true;
        if (_moje.levelka_podla_sceny() % 2 == 0)
        {
            vrat = true;
        }
        else
        {
            vrat = false;
        }
        return vrat;
    }

    AsyncOperation ao;
    IEnumerator AsynchronousLoad(string scene)
    {
        // Waits one frame before starting the load.
        yield return null;

        ao = SceneManager.LoadSceneAsync(scene);
        // While activation is held, isDone stays false, so this loop keeps running until
        // spusti_nacitanu_scenu allows activation.
        ao.allowSceneActivation = false;

        while (!ao.isDone)
        {
            yield return null;
        }
    }

    public void spusti_nacitanu_scenu()
    {
        // The alpha is reset to 0 first, so the cover fades in from transparent.
        LeanTween.alpha(zakrytie, 0, 0);
        zakrytie.gameObject.SetActive(true);
        // The load started in AsynchronousLoad is released only once the cover is fully opaque, so
        // the scene switch happens behind it.
        LeanTween.alpha(zakrytie, 1, 0.5f).setOnComplete(() => { ao.allowSceneActivation = true; } );
    }

    public void exituj_game()
    {
        _menu.exituj2();
    }
    public void watch_btn_click()
    {
        _menu.watch_btn_click_static();
    }

    public void editor_btn_click()
    {
        // The level editor is opened by the same fade and preload path as continue and restart.
        _menu.scena_po_medziscene = "level_editor";
        spusti_nacitanu_scenu();
    }



    public void ukaz_napovedu(string s)
    {
        napoveda_txt.text = s;
        // Pending tweens are cancelled so an earlier hide tween can't move a new hint. The text
        // slides to y = -11 in 0.5 s, then after 5 s rises to y = 104 over 2 s.
        LeanTween.cancel(napoveda_txt.GetComponent<RectTransform>());
        LeanTween.moveY(napoveda_txt.GetComponent<RectTransform>(), -11.0f, 0.5f);
        LeanTween.moveY(napoveda_txt.GetComponent<RectTransform>(), 104, 2).setDelay(5);

    }
}
