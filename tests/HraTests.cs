/*
 * Each fact drives the whole game through the Hra helpers. start() resets the statics and reloads
 * the menu, p sends host commands and keys, and wait advances game time. Assertions then read
 * scene names, object positions, texts, mixer levels and saved prefs. start(false) keeps the prefs
 * file, so a fact can save, restart and check what was loaded. Every fact shares the same statics
 * and the same prefs file, which is why Hra.cs turns off parallel test runs for the assembly.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Hra;

/// <summary>
/// Every fact begins with start(), so statics and prefs left behind by an earlier fact do not carry
/// over, given the shared file and the serial run.
/// </summary>
public class HraTests
{
    [Fact]
    public void start_menu_fades_in_and_fills_lives_on_first_run()
    {
        // start() deletes the prefs file, so this is a first run, and its own one second of frames
        // plus wait(2) gives three seconds before the checks.
        start();
        wait(2);
        Assert.False(go("Canvas_zakrytie/zakrytie").activeSelf);
        Assert.Equal(31, poz("play_btn").x);
        Assert.Equal(-212, poz("titulok").y);
        Assert.True(go("Canvas/gramec/xmelodia1").GetComponent<AudioSource>().isPlaying);
        // No code here saves, so the levelka key shows the menu writes a save by itself on a first
        // run.
        Assert.True(PlayerPrefs.HasKey("levelka"));
        Assert.Equal("TOTAL SCORE\n0", text("levelky/total_score"));
        Assert.Equal("<sprite=7>0", text("levelky/total_stars"));
        // start() sets zivoty to 9, yet the label shows 5: the first run sets lives to 5.
        Assert.Equal("<sprite=3>5", text("levelky/zivoty_txt"));
    }

    [Fact]
    public void save_survives_a_restart_and_totals_are_sums()
    {
        start();
        // start(false) below overwrites these statics with 9, 1, 1 and 0 before loading, so
        // matching values afterwards can only come from what uloz_hru wrote.
        _menu.zivoty = 3; _menu.levelka = 4; _menu.typ = 2; _menu.restore_epoch_time = 123;
        _menu.pole_hviezdy[0] = 3; _menu.pole_hviezdy[1] = 2;
        _menu.pole_score[0] = 900; _menu.pole_score[1] = 500;
        _menu.uloz_hru();
        start(false);
        Assert.Equal((3, 4, 2, 123), (_menu.zivoty, _menu.levelka, _menu.typ, _menu.restore_epoch_time));
        Assert.Equal(40, _menu.pole_score.Length);
        // The totals are sums over the arrays: score 900 + 500 = 1400 and stars 3 + 2 = 5.
        Assert.Equal("TOTAL SCORE\n1400", text("levelky/total_score"));
        Assert.Equal("<sprite=7>5", text("levelky/total_stars"));
    }

    [Fact]
    public void menu_panels_open_and_close()
    {
        start();
        // Key P slides options in to x 0 behind a half-transparent background, and Escape slides
        // it back out to -1600.
        p("key P"); wait(1);
        Assert.Equal(0, poz("options_menu").x);
        Assert.Equal(0.5f, go("options_pozadie").GetComponent<RectTransform>().alpha);
        p("key Escape"); wait(1);
        Assert.Equal(-1600, poz("options_menu").x);
        p("call _menu how_menu_prid");
        p("call Canvas_restore/restore_menu restore_menu_prid");
        p("call Canvas_restore/restore_menu premium_menu_prid");
        wait(1);
        Assert.Equal(0, poz("how_menu").x);
        Assert.Equal(0, poz("Canvas_restore/premium_menu").x);
        // Opening options closes every panel opened before it: how_menu goes to -3200, and restore
        // and premium go to 2500.
        p("call _menu options_menu_prid"); wait(1);
        Assert.Equal(-3200, poz("how_menu").x);
        Assert.Equal(2500, poz("Canvas_restore/restore_menu").x);
        Assert.Equal(2500, poz("Canvas_restore/premium_menu").x);
    }

    [Fact]
    public void sound_switches_are_saved_and_applied_after_a_restart()
    {
        start();
        // Each prepni toggles one switch. Music is toggled once and sound effects twice, so only
        // music ends off; a switched-off channel reads -80 in the mixer.
        p("call music_btn prepni");
        p("call sound_fx_btn prepni");
        Assert.Equal((-80f, -80f), (mixer("music_volume"), mixer("sound_fx_volume")));
        Assert.Equal("music_btn_off", go("music_btn").GetComponent<Image>().sprite.name);
        p("call sound_fx_btn prepni");
        Assert.Equal(-4f, mixer("sound_fx_volume"));
        // The saved sound_fx value is 0 while the mixer holds -4, so the stored number and the
        // applied level differ.
        Assert.Equal((-80, 0), (PlayerPrefs.GetInt("music_volume"), PlayerPrefs.GetInt("sound_fx_volume")));
        start(false);
        Assert.Equal((-80f, -4f), (mixer("music_volume"), mixer("sound_fx_volume")));
        Assert.False(go("music_btn").GetComponent<prepni_button>().zapnuty);
        Assert.Equal("music_btn_off", go("music_btn").GetComponent<Image>().sprite.name);
        Assert.Equal("sound_fx_btn_on", go("sound_fx_btn").GetComponent<Image>().sprite.name);
    }

    [Fact]
    public void level_grid_locks_levels_past_levelka()
    {
        start();
        // With levelka 6, lev001 to lev006 are open and lev007 is the first locked button. Two
        // stars on level 1 light hviezda02 but not hviezda03.
        _menu.levelka = 6; _menu.pole_hviezdy[0] = 2; _menu.uloz_hru();
        start(false);
        p("call _menu play_btn_click"); wait(1.5f);
        Assert.Equal(0, poz("Canvas/levelky").y);
        Assert.False(go("levs/lev_btns/lev001/zamok").activeSelf);
        Assert.True(go("levs/lev_btns/lev001/hviezdy/hviezda02").activeSelf);
        Assert.False(go("levs/lev_btns/lev001/hviezdy/hviezda03").activeSelf);
        Assert.False(go("levs/lev_btns/lev006/zamok").activeSelf);
        GameObject lev007 = go("levs/lev_btns/lev007");
        Assert.False(lev007.transform.Find("hviezdy").gameObject.activeSelf);
        Assert.False(lev007.GetComponent<Button>().interactable);
        // A locked button hides its stars, is not interactable and leaves its zmen_kurzor
        // inactive.
        Assert.False(lev007.GetComponent<zmen_kurzor>().aktivovane);
        Assert.Equal(-1000, poz("levs/lev_btns").x);
        Assert.True(go("levs/prev_btn").activeSelf);
        // Back returns the grid to y 1200 and the play button to its start x of 31.
        p("call _menu back_btn_click"); wait(2);
        Assert.Equal(1200, poz("Canvas/levelky").y);
        Assert.Equal(31, poz("play_btn").x);
    }

    [Fact]
    public void level_starts_through_the_loading_screen_unless_premium_or_waiting()
    {
        start();
        p("call _menu play_btn_click"); wait(1.5f);
        // Without no_ads, level 21 opens the premium panel instead of loading.
        p("call _menu lev_btn_click lev021"); wait(1);
        Assert.Equal(0, poz("Canvas_restore/premium_menu").x);
        // A restore time 100 seconds ahead means a wait is running, so lev001 shows the restore
        // panel and the scene stays _menu.
        _menu.restore_epoch_time = _menu.current_epoch_time() + 100;
        p("call _menu lev_btn_click lev001"); wait(1);
        Assert.Equal(0, poz("Canvas_restore/restore_menu").x);
        Assert.Equal("_menu", scena);
        _menu.restore_epoch_time = 0;
        // Space from the grid starts level 1 through _scene_medzi, whose bar fill keeps growing
        // between frames. It reaches level001 about 2.5 seconds after the key.
        p("key Space"); wait(0.7f);
        Assert.Equal("_scene_medzi", scena);
        float fill = go("Canvas/bar").GetComponent<Image>().fillAmount;
        wait(0.3f);
        Assert.True(go("Canvas/bar").GetComponent<Image>().fillAmount > fill);
        wait(1.5f);
        Assert.Equal("level001", scena);
        Assert.Equal(1, _menu.hrana_levelka);
    }

    [Fact]
    public void level_hud_shows_level_time_lives_hint_and_background()
    {
        start();
        do_levelu(1);
        Assert.Equal("level 1", text("Canvas/level_txt"));
        Assert.Equal("<sprite=3>5", text("Canvas/zivoty_txt"));
        Assert.False(go("Canvas_zakrytie/zakrytie").activeSelf);
        Assert.True(go("Canvas/gramec/melodia2").GetComponent<AudioSource>().isPlaying);
        Assert.True(go("pozadie/pozadie01").activeSelf);
        // The time label must change within one second, which shows the clock runs.
        string cas = text("Canvas/time_txt");
        p("call _game ukaz_napovedu skus");
        wait(1);
        Assert.NotEqual(cas, text("Canvas/time_txt"));
        // A hint appears at y -11 and after seven more seconds is expected back at y 104.
        Assert.Equal(("skus", -11f), (text("Canvas/napoveda_txt"), poz("Canvas/napoveda_txt").y));
        wait(7);
        Assert.Equal(104, poz("Canvas/napoveda_txt").y);
    }

    [Fact]
    public void win_keeps_stars_unlocks_next_level_refills_lives_and_returns_to_grid()
    {
        start();
        _menu.zivoty = 2;
        do_levelu(1);
        // The second call must not start the applause again, since its AudioSource still has one
        // voice.
        p("call _game zavolaj_well_done");
        p("call _game zavolaj_well_done");
        Assert.Equal(1, go("Canvas/gramec/potlesk1").GetComponent<AudioSource>().voices);
        wait(1);
        Assert.Equal(0, poz("Canvas/well_done").x);
        Assert.Equal(3, _menu.pole_hviezdy[0]);
        // The score comes from the play time: for example, a cas_hry of 12 gives 1000 - 120 = 880.
        Assert.Equal(1000 - 10 * _game.cas_hry, _menu.pole_score[0]);
        // Winning the newest level raises levelka from 1 to 2 and refills lives from 2 to 5.
        Assert.Equal((2, 5), (_menu.levelka, _menu.zivoty));
        p("key Space"); wait(3);
        Assert.Equal("_menu", scena);
        Assert.Equal(0, poz("Canvas/levelky").y);
        Assert.True(go("levs/lev_btns/lev001/hviezdy/hviezda03").activeSelf);
        Assert.False(go("levs/lev_btns/lev002/zamok").activeSelf);
    }

    [Fact]
    public void win_of_an_older_level_keeps_the_better_result_and_gives_no_lives()
    {
        start();
        // levelka 3 makes level 1 an older one. Its stored 5000 beats the new score and is kept,
        // and levelka and lives stay unchanged.
        _menu.levelka = 3; _menu.pole_score[0] = 5000; _menu.zivoty = 2;
        do_levelu(1);
        p("call _game zavolaj_well_done");
        Assert.Equal((5000, 3, 3, 2), (_menu.pole_score[0], _menu.pole_hviezdy[0], _menu.levelka, _menu.zivoty));
    }

    [Fact]
    public void fail_takes_a_life_and_restart_replays_the_level()
    {
        start();
        do_levelu(1);
        // A fail takes one life right away: 5 becomes 4.
        p("call _game failed_prid");
        Assert.Equal(4, _menu.zivoty);
        wait(1);
        Assert.Equal(0, poz("Canvas/failed").x);
        p("key Space"); wait(0.5f);
        Assert.Equal("_scene_medzi", scena);
        wait(2);
        Assert.Equal("level001", scena);
    }

    [Fact]
    public void fail_on_the_last_life_starts_the_wait_and_never_goes_below_zero()
    {
        start();
        _menu.zivoty = 1;
        do_levelu(1);
        p("call _game failed_prid");
        // The second fail at zero lives must not go to -1.
        p("call _game failed_prid");
        Assert.Equal(0, _menu.zivoty);
        // An empty life count starts a 1200-second wait, read back as 1199 or 1200 depending on
        // the second boundary.
        Assert.InRange(_menu.restore_deltatime(), 1199, 1200);
        // With no_ads set, a fail costs no life.
        PlayerPrefs.SetInt("no_ads", 1);
        _menu.zivoty = 3;
        p("call _game failed_prid");
        Assert.Equal(3, _menu.zivoty);
    }

    [Fact]
    public void in_level_options_stop_time_and_r_editor_and_exit_work()
    {
        start();
        do_levelu(1);
        go("Canvas_restore/premium_menu").SetActive(false);
        p("key Escape");
        // Escape pauses at once, setting both the time scale and the volume to 0. The options
        // panel still reaches x 0 after 0.1 seconds while paused.
        Assert.Equal((0f, 0f), (Time.timeScale, AudioListener.volume));
        wait(0.1f);
        Assert.Equal(0, poz("options_menu").x);
        p("key F1");
        // F1 leaves the pause at a time scale of 1.8, not 1, and closes the options panel.
        Assert.Equal((1.8f, 1f), (Time.timeScale, AudioListener.volume));
        Assert.False(go("Canvas/options_menu").activeSelf);
        // R reloads the current level through the loading scene.
        p("key R"); wait(0.4f);
        Assert.Equal("_scene_medzi", scena);
        wait(2);
        Assert.Equal("level001", scena);
        p("call _game exituj_game");
        Assert.True(Engine.koniec);
        Engine.koniec = false;
        p("call _game editor_btn_click"); wait(2);
        Assert.Equal("level_editor", scena);
    }

    [Fact]
    public void heroes_stay_within_one_to_six_and_fall_back_without_premium()
    {
        start();
        p("call _menu play_btn_click"); wait(1.5f);
        p("call _menu hero_btn_click"); wait(2.1f);
        // Entering the hero menu sets the camera size to 2.1, checked to two decimals.
        Assert.Equal(2.1f, Camera.main.orthographicSize, 2);
        Assert.Equal(0, poz("Canvas/hero_menu").y);
        // The hero type is clamped to 1 to 6. prev at 1 stays 1 and hides the left arrow, and
        // seven nexts stop at 6 with the right arrow hidden.
        p("call _menu prev_hero");
        Assert.Equal(1, _menu.typ);
        Assert.False(go("Canvas/hero_menu/left_btn").activeSelf);
        for (int i = 0; i < 7; i++) p("call _menu next_hero");
        Assert.Equal(6, _menu.typ);
        Assert.False(go("Canvas/hero_menu/right_btn").activeSelf);
        // Three steps back from 6 give hero 3. Without no_ads that hero cannot be chosen, so
        // choose is hidden and you_need is shown.
        for (int i = 0; i < 3; i++) p("call _menu prev_hero");
        Assert.Equal(new[] { "hero03" }, vidno_hrdinov());
        Assert.False(go("Canvas/hero_menu/choose_btn").activeSelf);
        Assert.True(go("Canvas/hero_menu/you_need").activeSelf);
        p("call _menu back_btn_hero_click");
        // Leaving with a hero that cannot be chosen falls back to type 1, both in the static and
        // in prefs.
        Assert.Equal((1, 1), (_menu.typ, PlayerPrefs.GetInt("typ")));
        Assert.Equal(new[] { "hero01" }, vidno_hrdinov());
        wait(1.2f);
        Assert.Equal(0, poz("Canvas/levelky").y);
        PlayerPrefs.SetInt("no_ads", 1);
        // With no_ads, hero 2 can be chosen and is kept on leaving.
        p("call _menu next_hero");
        Assert.True(go("Canvas/hero_menu/choose_btn").activeSelf);
        p("call _menu back_btn_hero_click");
        Assert.Equal(2, _menu.typ);
    }

    /// <summary>
    /// Returns the names of the active direct children of ragdoll_panko, in child order; the hero
    /// menu shows one hero by leaving one child active.
    /// </summary>
    static string[] vidno_hrdinov()
    {
        Transform panko = go("ragdoll_panko").transform;
        return Enumerable.Range(0, panko.childCount).Select(panko.GetChild).Where(t => t.gameObject.activeSelf).Select(t => t.name).ToArray();
    }

    [Fact]
    public void lives_come_back_after_the_wait_or_a_rewarded_video()
    {
        start();
        _menu.zivoty = 1;
        do_levelu(1);
        p("call _game failed_prid");
        p("key Space"); wait(1);
        Assert.Equal("level001", scena);
        Assert.Equal(0, poz("Canvas_restore/restore_menu").x);
        // The countdown reads mm:ss from 20:00, and the pattern allows the first ten seconds to
        // pass.
        Assert.Matches("^(20:00|19:5[0-9])$", text("Canvas_restore/restore_menu/cas_txt"));
        // Moving the restore time one second into the past ends the wait on the next frames,
        // refilling lives to 5.
        _menu.restore_epoch_time = _menu.current_epoch_time() - 1;
        wait(0.1f);
        Assert.Equal(5, _menu.zivoty);
        _menu.zivoty = 0; _menu.restore_epoch_time = _menu.current_epoch_time() + 100;
        // The rewarded video refills lives to 5 and clears the wait to 0.
        p("call _game watch_btn_click");
        Assert.Equal((5, 0), (_menu.zivoty, _menu.restore_epoch_time));
    }

    [Fact]
    public void level_objects_push_move_tilt_and_chase()
    {
        start();
        do_levelu(1);
        Rigidbody torso = go("panko/ragdoll_panko/torso").GetComponent<Rigidbody>();
        // The pusher drives the torso along a 30 degree slope: tan(pi/6) ≈ 0.577 is the ratio of
        // vertical to horizontal speed.
        p("enter posuvak"); wait(0.5f);
        Assert.True(torso.velocity.x > 0);
        Assert.Equal(Math.Tan(Math.PI / 6), torso.velocity.y / torso.velocity.x, 3);
        p("exit posuvak");
        Vector3 v = torso.velocity;
        wait(0.5f);
        // After leaving the pusher, horizontal speed stays exactly the same for half a second.
        Assert.Equal(v.x, torso.velocity.x);
        float x = poz("plosina").x;
        wait(1);
        // The platform moves 2 × 1.8 = 3.6 units along x in one second.
        Assert.Equal(x + 2 * 1.8f, poz("plosina").x, 2);
        go("panko/ragdoll_panko").transform.rotation = Quaternion.Euler(0, 40, 0);
        // The ramp sets a 20 degree z tilt, keeps the 40 degree y turn given before, and applies
        // the same tilt to the torso's inertia tensor rotation.
        p("enter ramp");
        Assert.Equal(20, go("panko/ragdoll_panko").transform.rotation.eulerAngles.z, 2);
        Assert.Equal(40, go("panko/ragdoll_panko").transform.rotation.eulerAngles.y, 2);
        Assert.Equal(20, torso.inertiaTensorRotation.eulerAngles.z, 2);
        // Entering the ramp leaves the chaser non-kinematic and spinning with positive z angular
        // velocity.
        Rigidbody chaser = go("prenasledovac").GetComponent<Rigidbody>();
        Assert.False(chaser.isKinematic);
        Assert.True(chaser.angularVelocity.z > 0);
    }

    [Fact]
    public void cheats_open_unlock_all_log_and_wipe_the_save()
    {
        start();
        // Four cheat clicks leave the cheat menu closed at -1600, and the fifth opens it.
        for (int i = 0; i < 4; i++) p("call _menu cheat_click");
        wait(1);
        Assert.Equal(-1600, poz("Canvas/cheat_menu").x);
        p("call _menu cheat_click"); wait(1);
        Assert.Equal(0, poz("Canvas/cheat_menu").x);
        p("call _menu switch_logicko");
        // The first switch turns the log on and writes one line ending in ON; the second turns
        // _moje.ukaz_log_txt off.
        Assert.Equal("switch_logicko.............ON \n", go("Canvas/log_txt").GetComponent<Text>().text);
        p("call _menu switch_logicko");
        Assert.False(_moje.ukaz_log_txt);
        p("call _menu unlock_all_levels"); wait(1);
        Assert.Equal(-1600, poz("Canvas/cheat_menu").x);
        p("call _menu play_btn_click"); wait(2);
        // After unlock_all_levels, even the last button, lev040, is unlocked.
        Assert.False(go("levs/lev_btns/lev040/zamok").activeSelf);
        p("call _menu delete_playerprefs");
        // Deleting prefs removes the levelka key, and 2.5 seconds later the game is in the scene
        // chyba.
        Assert.False(PlayerPrefs.HasKey("levelka"));
        wait(2.5f);
        Assert.Equal("chyba", scena);
    }

    [Fact]
    public void play_sound_and_moje_helpers()
    {
        start();
        PlaySound ps = go("Canvas/gramec").GetComponent<PlaySound>();
        AudioSource svih = go("Canvas/gramec/svih3").GetComponent<AudioSource>();
        ps.zastav("svih3");
        Assert.False(ps.is_playing("svih3"));
        // zahraj_shot stacks voices, while zahraj_shot_nanovo restarts the clip with a single
        // voice.
        ps.zahraj_shot("svih3"); ps.zahraj_shot("svih3");
        Assert.Equal(2, svih.voices);
        ps.zahraj_shot_nanovo("svih3");
        Assert.Equal(1, svih.voices);
        ps.zastav("svih3");
        ps.zahraj("svih3");
        Assert.True(ps.is_playing("svih3"));
        ps.hlasitost("svih3", 2);
        // Asking for volume 2 leaves the source at 1.
        Assert.Equal(1, svih.volume);

        // Over 200 draws, random_range(1, 2) yields both 1 and 2, so the upper bound is included.
        Assert.Equal(new[] { 1, 2 }, Enumerable.Range(0, 200).Select(i => _moje.random_range(1, 2)).Distinct().OrderBy(i => i));
        GameObject titulok = go("titulok");
        titulok.transform.rotation = Quaternion.Euler(0, 0, 350);
        // Angles above 180 come back negative, so 350 is read as 350 - 360 = -10.
        Assert.Equal(-10, _moje.uhol_inspector(titulok).z, 2);
        titulok.transform.position = new Vector3(7.5f, 0, 0);
        // At x 7.5 the title counts as off screen with margin 0 and on screen with margin 1.
        Assert.False(_moje.on_screen(titulok.transform, 0));
        Assert.True(_moje.on_screen(titulok.transform, 1));
        _moje.kopiruj_transform(titulok, go("kamera"));
        Assert.Equal(go("kamera").transform.position.z, titulok.transform.position.z);
        // In the _menu scene the level number from the scene is 0.
        Assert.Equal(0, _moje.levelka_podla_sceny());
        _moje.nastav_sorting_layer(go("ragdoll_panko"), "predok", true);
        // Passing true must also reach renderers on inactive children, which
        // GetComponentsInChildren(true) includes.
        Assert.All(go("ragdoll_panko").GetComponentsInChildren<Renderer>(true), r => Assert.Equal("predok", r.sortingLayerName));
    }

    [Fact]
    public void ads_show_from_level_two_and_reward_refills_lives()
    {
        // Ad events are read from console output, so Console.Out is captured here and restored in
        // finally even when an assertion throws.
        StringWriter vystup = new StringWriter();
        TextWriter konzola = Console.Out;
        Console.SetOut(vystup);
        try
        {
            start();
            p("call _menu play_btn_click"); wait(1.5f);
            // At levelka 1 neither an interstitial nor a banner is shown; from levelka 2 on, back
            // hides the banner and play shows both.
            Assert.DoesNotContain("interstitial", vystup.ToString());
            Assert.DoesNotContain("banner ukazany", vystup.ToString());
            _menu.levelka = 2;
            p("call _menu back_btn_click");
            Assert.Contains("banner skryty", vystup.ToString());
            p("call _menu play_btn_click"); wait(1.5f);
            Assert.Contains("interstitial", vystup.ToString());
            Assert.Contains("banner ukazany", vystup.ToString());
            _menu.zivoty = 0;
            p("call _menu ukaz_rewarded_click");
            Assert.Equal(5, _menu.zivoty);
            // Clearing the buffer makes the next Contains see only what the following click
            // prints.
            vystup.GetStringBuilder().Clear();
            p("call _menu ukaz_reklamu_click");
            Assert.Contains("interstitial", vystup.ToString());
            p("call _menu lev_btn_click lev001"); wait(3.5f);
            Assert.Contains("banner ukazany", vystup.ToString());
        }
        finally { Console.SetOut(konzola); }
    }

    [Fact]
    public void r_in_the_first_half_second_restarts_the_level()
    {
        start();
        p("call _menu play_btn_click"); wait(1.5f);
        p("call _menu lev_btn_click lev001");
        // Frames are stepped one by one until level001 is active, with a cap of 600 frames, so R
        // is pressed within the level's first half second.
        for (int i = 0; i < 600 && scena != "level001"; i++) Engine.Frame();
        Engine.Frame();
        int chyby = Engine.errors;
        p("key R"); wait(0.5f);
        Assert.Equal("_scene_medzi", scena);
        // The restart there must not raise the engine's error count.
        Assert.Equal(chyby, Engine.errors);
    }

    [Fact]
    public void level_forty_shows_one_background()
    {
        start();
        PlayerPrefs.SetInt("no_ads", 1);
        p("call _menu unlock_all_levels"); wait(1);
        p("call _menu play_btn_click"); wait(1.5f);
        // After all levels are unlocked, Space on the grid loads level040.
        p("key Space"); wait(3.5f);
        Assert.Equal("level040", scena);
        Transform pozadie = go("pozadie").transform;
        // Exactly one of the first three background children is active.
        Assert.Single(Enumerable.Range(0, 3), i => pozadie.GetChild(i).gameObject.activeSelf);
    }
}
