/*
 * Drives the main menu scene. On start it fades in from a full cover, preloads the in-between
 * scene with activation held back, loads or creates the save, and slides in either the main
 * buttons or the level list. Progress lives in static fields (unlocked level, hero type, lives,
 * per-level stars and scores, a restore timestamp), which uloz_hru writes to PlayerPrefs and
 * nacitaj_hru reads back, with spocitaj_score recomputing totals after each. Panels are shown and
 * hidden by LeanTween moves, not by activation. Starting a level or the editor only sets
 * scena_po_medziscene and then lets the preloaded scene activate behind a fade, so
 * AsynchronousLoad must already be running.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;

public class _menu : MonoBehaviour
 {
   private PlaySound ps;

		private RectTransform tit1;
		private RectTransform play1;
		private RectTransform editor1;
		private RectTransform options1;
		private RectTransform how1;
		private RectTransform zakrytie;
		private RectTransform levelky;
		private RectTransform hero_menu;

		private RectTransform options_menu;
		private RectTransform options_poz;
		private RectTransform how_menu;
		private RectTransform how_poz;
		private GameObject left_hero_btn;
		private GameObject right_hero_btn;
		TextMeshProUGUI total_score_txt;
		TextMeshProUGUI total_stars_txt;
		TextMeshProUGUI total_stars2_txt;
		TextMeshProUGUI zivoty_txt;
		GameObject panko;
		move_controller_script mcs;

		/// <summary>
		/// Reset to false in Start and set to true at the end of each uloz_hru.
		/// </summary>
		public static bool hra_ulozena = false;
		public static bool ukaz_hned_levelky = false;
		public static float zmena_decibelov_sound_fx = -4f;
		public static float zmena_decibelov_music = 0f;
		public static int hrana_levelka = 0;
		public static int restore_epoch_time = 0;
	public static int zivoty = 9;

		/// <summary>
		/// Forty entries, each 5, the same count as the forty level slots in pole_hviezdy and
		/// pole_score.
		/// </summary>
		public static int[] zivoty_max = new int[] {5,5,5,5,5,5,5,5,5,5,
													5,5,5,5,5,5,5,5,5,5,
													5,5,5,5,5,5,5,5,5,5,
													5,5,5,5,5,5,5,5,5,5};
	public static int score = 0;
	public static int stars = 0;

		/// <summary>
		/// Highest unlocked level, 1-based; nastav_levelky makes buttons at index 0 to levelka-1
		/// playable and locks the rest.
		/// </summary>
		public static int levelka = 1;
		/// <summary>
		/// Selected hero, kept between 1 and 6 by next_hero and prev_hero.
		/// </summary>
		public static int typ = 1;
		/// <summary>
		/// Step in seconds between the staggered main menu animations.
		/// </summary>
		float pauza = 0.35f;
		/// <summary>
		/// Stars per level at index level-1; nastav_levelky shows 0 to 3 of them.
		/// </summary>
		public static int[] pole_hviezdy = new int[40];
		public static int[] pole_score = new int[40];
		List<Transform> pole_lev_btns = new List<Transform>();

	/// <summary>
	/// Saves the four ints and both arrays, recomputes the totals so score and stars match what was
	/// written, then flushes with Save.
	/// </summary>
	public static void uloz_hru()
	{
		
		PlayerPrefs.SetInt("restore_epoch_time",restore_epoch_time);
		PlayerPrefs.SetInt("zivoty",zivoty);
		PlayerPrefs.SetInt("levelka",levelka);
		PlayerPrefs.SetInt("typ",typ);

		PlayerPrefsX.SetIntArray("pole_hviezdy",pole_hviezdy);

		PlayerPrefsX.SetIntArray("pole_score",pole_score);

		spocitaj_score();

		PlayerPrefs.Save();
		print("hra ulozena.............");

		hra_ulozena = true;
	}

	/// <summary>
	/// GetInt returns 0 for a missing key, which is why prve_nacitanie makes sure a save exists
	/// first; both arrays are replaced by what PlayerPrefsX returns.
	/// </summary>
	public static void nacitaj_hru()
	{
		restore_epoch_time = PlayerPrefs.GetInt("restore_epoch_time");
		zivoty = PlayerPrefs.GetInt("zivoty");
		levelka = PlayerPrefs.GetInt("levelka");
		typ = PlayerPrefs.GetInt("typ");
		pole_hviezdy = PlayerPrefsX.GetIntArray("pole_hviezdy");
		pole_score = PlayerPrefsX.GetIntArray("pole_score");

		spocitaj_score();

		print("hra nacitana.............");
	}

	/// <summary>
	/// Plain sums with no cap, for example scores 100, 250 and zeros give score 350.
	/// </summary>
	public static void spocitaj_score()
	{
		score = 0;
		foreach (int skore in pole_score)
				{
		    	score = score + skore;
				}
		stars = 0;
		foreach (int hviezdy in pole_hviezdy)
				{
		    	stars = stars + hviezdy;
				}
	}

	/// <summary>
	/// The "levelka" key marks an existing save. On first run _game.dopln_zivoty is called, and the
	/// save is then written and read back so the statics and the stored values agree.
	/// </summary>
	public void prve_nacitanie()
	{
		if (!PlayerPrefs.HasKey("levelka"))
		{
			_game.dopln_zivoty();
			uloz_hru();
			nacitaj_hru();
		}
		else
			{
				nacitaj_hru();
			}
	}

	 /// <summary>
	 /// Clears every key, then points the preloaded scene at "chyba" and activates it behind the
	 /// fade.
	 /// </summary>
	 public void delete_playerprefs()
	 {
		 PlayerPrefs.DeleteAll();
		 print("!!!POZOR!!!!   - mazem PlayerPrefs");
		 scena_po_medziscene = "chyba";
		 spusti_nacitanu_scenu();
	 }

	/// <summary>
	/// Reloading the active scene runs Start again, so the buttons are rebuilt with all 40 levels
	/// unlocked.
	/// </summary>
	public void unlock_all_levels()
	{
		levelka = 40;
		print("levelka = 40;//20");
		uloz_hru();
		SceneManager.LoadScene(SceneManager.GetActiveScene().name);
	}

	 private void Start()
	 {
		 hra_ulozena = false;
		ps = GameObject.Find("Canvas/gramec").GetComponent<PlaySound>();
		tit1 = GameObject.Find("titulok").GetComponent<RectTransform>();
		play1 = GameObject.Find("play_btn").GetComponent<RectTransform>();
		editor1 = GameObject.Find("editor_btn").GetComponent<RectTransform>();
		options1 = GameObject.Find("options_btn").GetComponent<RectTransform>();
		how1 = GameObject.Find("how_btn").GetComponent<RectTransform>();
		
		options_menu = GameObject.Find("options_menu").GetComponent<RectTransform>();
		options_poz = GameObject.Find("options_pozadie").GetComponent<RectTransform>();

		how_menu = GameObject.Find("how_menu").GetComponent<RectTransform>();
		how_poz = GameObject.Find("how_pozadie").GetComponent<RectTransform>();
		levelky = GameObject.Find("Canvas/levelky").GetComponent<RectTransform>();
		hero_menu = GameObject.Find("Canvas/hero_menu").GetComponent<RectTransform>();
		left_hero_btn = GameObject.Find("hero_menu/left_btn");
		right_hero_btn = GameObject.Find("hero_menu/right_btn");
		cheat_menu = GameObject.Find("Canvas/cheat_menu").GetComponent<RectTransform>();
		total_score_txt = GameObject.Find("levelky/total_score").GetComponent<TextMeshProUGUI>();
		total_stars_txt = GameObject.Find("levelky/total_stars").GetComponent<TextMeshProUGUI>();
		total_stars2_txt = GameObject.Find("hero_menu/total_stars2").GetComponent<TextMeshProUGUI>();
		zivoty_txt = GameObject.Find("levelky/zivoty_txt").GetComponent<TextMeshProUGUI>();
panko = GameObject.Find("ragdoll_panko");
mcs = panko.GetComponent<move_controller_script>();

		// Transform.Find also finds inactive children, so the cover is reached even while it is
		// turned off.
		zakrytie = GameObject.Find("Canvas_zakrytie").transform.Find("zakrytie").GetComponent<RectTransform>(); 
		
		zakrytie.gameObject.SetActive(true);
		// Opaque at once, then fades out over 2 s after a 0.2 s delay and is turned off when done.
		LeanTween.alpha(zakrytie, 1, 0);
		LeanTween.alpha(zakrytie, 0, 2).setDelay(0.2f).setOnComplete(() => {zakrytie.gameObject.SetActive(false);});
		// After 0.1 s it starts the preload, loads the save and fills the totals. It then either
		// runs the button sequence, with music after 4 × 0.35 = 1.4 s, or shows the level list
		// with music at once.
		LeanTween.delayedCall(0.1f, () => 
		{
			
			StartCoroutine(AsynchronousLoad("_scene_medzi"));
			prve_nacitanie();
			total_score_txt.text = "TOTAL SCORE\n" + score;
			total_stars_txt.text = "<sprite=7>" + stars;
			total_stars2_txt.text = "<sprite=7>" + stars;
			zivoty_txt.text = "<sprite=3>" + zivoty;
			if (ukaz_hned_levelky == false)
			{
				menu_prid();
				LeanTween.delayedCall(pauza * 4, () => {ps.zahraj("xmelodia1");});
			}
			else
				{
					levelky_prid();
					ps.zahraj("xmelodia1");
				}
		});
		// GetComponentsInChildren also returns lev_btns itself, whose name starts with "lev",
		// hence the second check; list order follows hierarchy order, which nastav_levelky relies
		// on.
		Transform[] pole_levtr = GameObject.Find("levs/lev_btns").GetComponentsInChildren<RectTransform>();
        foreach (Transform tr in pole_levtr)
        {
            if ((tr.name.IndexOf("lev") == 0) && ( tr.name != "lev_btns"))
            {
                pole_lev_btns.Add(tr);
            }
        }
		// Applies the hero type only when the active scene is _menu.
		LeanTween.delayedCall(0.3f, () => {if (SceneManager.GetActiveScene().name == "_menu"){mcs.nastav_typ();}});
	}

    private void Update()
    {
        // Escape or P toggles the options panel in or out.
        if (Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.P))
        {
          if (options_menu_prislo == false) {options_menu_prid();}
          else {options_menu_odid();}
        }
        // Space starts a level only while the level list is shown.
        if (Input.GetKeyDown(KeyCode.Space))
        {
          if (levelky_ukazane == true)
          {space_btn_goto_level();}
        }
    }

    /// <summary>
    /// Hides the banner. Each button slides to x 31, starting 0.35 s after the one before, and the
    /// title drops at 1.4 s. A whoosh plays with the first three buttons and an explosion with the
    /// fourth, and the camera shakes (0.4 s, amount 0.12) as the title lands.
    /// </summary>
    public void menu_prid()
  	{
		AppodealDemo.skript.skry_banner();
		LeanTween.moveX(play1,31,pauza).setEase(LeanTweenType.easeInQuad).setDelay(0);
		LeanTween.moveX(editor1,31,pauza).setEase(LeanTweenType.easeInQuad).setDelay(pauza*1);
		LeanTween.moveX(options1,31,pauza).setEase(LeanTweenType.easeInQuad).setDelay(pauza*2);
		LeanTween.moveX(how1,31,pauza).setEase(LeanTweenType.easeInQuad).setDelay(pauza*3);
		LeanTween.moveY(tit1, -212, pauza).setEase(LeanTweenType.easeInQuad).setDelay(pauza * 4);
		LeanTween.delayedCall(pauza * 0.1f, rachot);
		LeanTween.delayedCall(pauza * 1f, rachot);
		LeanTween.delayedCall(pauza * 2f, rachot);
		LeanTween.delayedCall(pauza * 3f, rachot2);
		LeanTween.delayedCall (pauza * 4, () => 
		{
			zemetrasenie(0.4f,0.12f);
		});
	}

	/// <summary>
	/// Same order with 0.15 s steps, pushing buttons to x 431 and the title up to 166, so the exit
	/// ends by 0.75 s, before play_btn_click brings the level list in at 0.8 s.
	/// </summary>
	public void menu_odid()
  	{
		float pauza3 = 0.15f;
		LeanTween.moveX(play1,431,pauza3).setEase(LeanTweenType.easeInQuad).setDelay(0);
		LeanTween.moveX(editor1,431,pauza3).setEase(LeanTweenType.easeInQuad).setDelay(pauza3*1);
		LeanTween.moveX(options1,431,pauza3).setEase(LeanTweenType.easeInQuad).setDelay(pauza3*2);
		LeanTween.moveX(how1,431,pauza3).setEase(LeanTweenType.easeInQuad).setDelay(pauza3*3);
		LeanTween.moveY(tit1, 166, pauza3).setEase(LeanTweenType.easeInQuad).setDelay(pauza3 * 4);
	}

	/// <summary>
	/// Read by Update to decide whether Escape opens or closes options.
	/// </summary>
	private bool options_menu_prislo = false;

      /// <summary>
      /// Closes the how panel first. The restore and premium menus are looked up with null checks,
      /// so a missing Canvas_restore is skipped, and they are moved off to x 2500 at once. The
      /// background alpha is reset to 0, then fades to half after 0.4 s.
      /// </summary>
      public void options_menu_prid()
   {
	   how_menu_odid();

			RectTransform restore_menu = GameObject.Find("Canvas_restore/restore_menu")?.GetComponent<RectTransform>();
			RectTransform premium_menu = GameObject.Find("Canvas_restore/premium_menu")?.GetComponent<RectTransform>();

if (restore_menu != null) {LeanTween.moveX(restore_menu, 2500, 0);}
if (premium_menu != null) {LeanTween.moveX(premium_menu, 2500, 0);}
           options_menu_prislo = true;
	   LeanTween.alpha(options_poz, 0, 0);
	   LeanTween.alpha(options_poz, 0.5f, 0.5f).setDelay(0.4f);
	   LeanTween.moveX(options_menu, 0, 0.5f).setEase(LeanTweenType.linear).setDelay(0);
   }
   public void options_menu_odid()
   {
	   options_menu_prislo = false;
	   LeanTween.moveX(options_menu, -1600, 0.5f).setEase(LeanTweenType.easeInQuad).setDelay(0);
   }
   /// <summary>
   /// Same fade as options, on the how panel's own background.
   /// </summary>
   public void how_menu_prid()
   {
	   LeanTween.alpha(how_poz, 0, 0);
	   LeanTween.alpha(how_poz, 0.5f, 0.5f).setDelay(0.4f);
	   LeanTween.moveX(how_menu, 0, 0.5f).setEase(LeanTweenType.linear).setDelay(0);
   }
   /// <summary>
   /// Sent further off than options, to x -3200.
   /// </summary>
   public void how_menu_odid()
   {
	   LeanTween.moveX(how_menu, -3200, 0.5f).setEase(LeanTweenType.easeInQuad).setDelay(0);
   }

   /// <summary>
   /// Gates the Space shortcut in Update.
   /// </summary>
   private bool levelky_ukazane = false;
   /// <summary>
   /// The banner shows only once levelka is past 1. Buttons and hero arrows are refreshed before
   /// the panel moves, which slides in over 0.5 s or, when ukaz_hned_levelky is set, snaps into
   /// place.
   /// </summary>
   public void levelky_prid()
   {
		if (levelka > 1) {AppodealDemo.skript.ukaz_banner();}
		levelky_ukazane = true;
	   nastav_levelky();
	   nastav_sipky_hero();
	   if (ukaz_hned_levelky == false)
	   {LeanTween.moveY(levelky, 0, 0.5f).setEase(LeanTweenType.easeInQuad).setDelay(0);}
	   else
	   {LeanTween.moveY(levelky, 0, 0);}
	}

	/// <summary>
	/// Clears the Space gate and moves the list up to y 1200.
	/// </summary>
	public void levelky_odid()
	{
		levelky_ukazane = false;
     	LeanTween.moveY(levelky, 1200, 0.5f).setEase(LeanTweenType.easeInQuad).setDelay(0);		
	}

	    /// <summary>
	    /// Clears the new-hero flag before nastav_sipky_hero, so the hint arrow is hidden. It zooms
	    /// the camera to size 2.1 and offset x -0.17 over 2 s through onUpdate callbacks, and the
	    /// panel snaps to y 0.
	    /// </summary>
	    public void hero_menu_prid()
   {
		well_done_skript.novy_hero_odomknuty = false;
		nastav_sipky_hero();

	   LeanTween.value(gameObject, Camera.main.orthographicSize,2.1f,2).setEase(LeanTweenType.easeOutQuad).setOnUpdate((float val) =>
	{
		Camera.main.orthographicSize = val;
	});

	   LeanTween.value(gameObject, Camera.main.GetComponent<Awesome2DCamera>().offset.x,-170f*0.001f,2f).setEase(LeanTweenType.easeOutQuad).setOnUpdate((float val) =>
		{
			Camera.main.GetComponent<Awesome2DCamera>().offset.x = val;
		});
	   LeanTween.moveY(hero_menu, 0, 0f).setEase(LeanTweenType.easeInQuad).setDelay(0);		
   }

	    /// <summary>
	    /// Reverses the zoom: size 4 over 1.6 s and offset x -0.05 over 2 s.
	    /// </summary>
	    public void hero_menu_odid()
   {
	   LeanTween.value(gameObject, Camera.main.orthographicSize,4,1.6f).setOnUpdate((float val) =>
	{
		Camera.main.orthographicSize = val;
	});
	   LeanTween.value(gameObject, Camera.main.GetComponent<Awesome2DCamera>().offset.x,-50f*0.001f,2f).setOnUpdate((float val) =>
		{
			Camera.main.GetComponent<Awesome2DCamera>().offset.x = val;
		});
	   LeanTween.moveY(hero_menu, 1200, 0f).setEase(LeanTweenType.easeInQuad).setDelay(0);		
   }

	 /// <summary>
	 /// Interstitial only past level 1; the list arrives at 0.8 s, after menu_odid has finished.
	 /// </summary>
	 public void play_btn_click()
	 {
		if (levelka > 1) {AppodealDemo.skript.ukaz_interstitial();}
		menu_odid();
		LeanTween.delayedCall(0.8f, () => {
		levelky_prid();
		}); 
	 }

	 public void editor_btn_click()
	 {
		goto_level_editor(); 
	 }
	
	 public void back_btn_click()
	 {
		 levelky_odid();
		 menu_prid(); 
	 }

	public void hero_btn_click()
	 {
		 levelky_odid();
		 hero_menu_prid(); 
	 }

 
	 /// <summary>
	 /// The level list returns after 0.5 s while the rest runs now. Without the no_ads key typ is
	 /// forced back to 1 before it is applied and saved, so other heroes persist only when that key
	 /// exists.
	 /// </summary>
	 public void back_btn_hero_click()
	 {
		hero_menu_odid(); 
		LeanTween.delayedCall(0.5f, () => 
            { 
			levelky_prid();
			});

			spocitaj_score();
			if (PlayerPrefs.HasKey("no_ads")) {}
			else {typ = 1;}
			mcs.nastav_typ();
			nastav_sipky_hero();
			uloz_hru();
	 }

		/// <summary>
		/// Stops at 6; arrows are refreshed either way.
		/// </summary>
		public void next_hero()
		{
			if (typ < 6) 
			{	
				typ++;
				mcs.nastav_typ();
			}
			nastav_sipky_hero();
		}

		public void prev_hero()
		{
			if (typ > 1) 
			{	
				typ--;
				mcs.nastav_typ();
			}
			nastav_sipky_hero();
		}

	 /// <summary>
	 /// Left arrow hidden on hero 1 and right arrow on hero 6, then the choose and hint state is
	 /// updated.
	 /// </summary>
	 public void nastav_sipky_hero()
	 {
			if (typ == 1) {left_hero_btn.SetActive(false);}
			else {left_hero_btn.SetActive(true);}
			if (typ == 6) {right_hero_btn.SetActive(false);}
			else {right_hero_btn.SetActive(true);}

			nastav_hviezdy_hero();
	 }

	 /// <summary>
	 /// Static and finds its objects by path each call. The choose button shows for hero 1 or with
	 /// the no_ads key, otherwise you_need shows. The arrow on the level list hero button follows
	 /// well_done_skript.novy_hero_odomknuty.
	 /// </summary>
	 public static void nastav_hviezdy_hero()
	 {
		Transform choose_btn = GameObject.Find("Canvas/hero_menu").transform.Find("choose_btn");
		Transform you_need = GameObject.Find("Canvas/hero_menu").transform.Find("you_need");

		Transform novy_hero_sipka = GameObject.Find("Canvas/levelky/hero_btn").transform.Find("sipka01");

		if ((typ == 1) || (PlayerPrefs.HasKey("no_ads")))
		{
			choose_btn.gameObject.SetActive(true);
			you_need.gameObject.SetActive(false);
		}
		else
			{
				choose_btn.gameObject.SetActive(false);
				you_need.gameObject.SetActive(true);
			}
		if (PlayerPrefs.HasKey("no_ads")) {you_need.gameObject.SetActive(false);}

		if (well_done_skript.novy_hero_odomknuty) {novy_hero_sipka.gameObject.SetActive(true);}
		else {novy_hero_sipka.gameObject.SetActive(false);}
	 }

	 /// <summary>
	 /// A running restore timer comes first, then levels above 20 without the no_ads key open the
	 /// premium menu, else the level starts.
	 /// </summary>
	 public void lev_btn_click(GameObject go)
	 {
		if (restore_deltatime() > 0)
		{
			GameObject.Find("Canvas_restore/restore_menu").GetComponent<restore_menu_skript>().restore_menu_prid();
		}
		else
		{
		// Characters 3 to 5 of the button name are the level: "lev021" gives 21 and is gated, and
		// "lev007" loads "level007". Shorter names or non-digits there throw.
		int klik_lev = int.Parse(go.name.Substring(3,3));
	   if ((PlayerPrefs.HasKey("no_ads") == false) && (klik_lev > 20))
		{
			GameObject.Find("Canvas_restore/restore_menu").GetComponent<restore_menu_skript>().premium_menu_prid();
		}
		else
		{
		hrana_levelka = klik_lev;
		print("kliknuty_button: " + klik_lev);
		scena_po_medziscene = "level" + go.name.Substring(3,3);
		print("scena_po_medziscene: " + scena_po_medziscene);
		spusti_nacitanu_scenu();
		}
		}
	 }

	 /// <summary>
	 /// Same gates as lev_btn_click, but for levelka.
	 /// </summary>
	 public void space_btn_goto_level()
	 {
		if (restore_deltatime() > 0)
		{
			GameObject.Find("Canvas_restore/restore_menu").GetComponent<restore_menu_skript>().restore_menu_prid();
		}
		else if ((PlayerPrefs.HasKey("no_ads") == false) && (levelka > 20))
		{
			GameObject.Find("Canvas_restore/restore_menu").GetComponent<restore_menu_skript>().premium_menu_prid();
		}
		else
		{
		hrana_levelka = levelka;
		string klik_lev2 = levelka.ToString();
		// Pads to three digits: 7 becomes "007", so the target is "level007"; longer numbers are
		// left as they are.
		while (klik_lev2.Length < 3)
		{klik_lev2 = "0" + klik_lev2;}
		scena_po_medziscene = "level" + klik_lev2;
		print("scena_po_medziscene: " + scena_po_medziscene);
		spusti_nacitanu_scenu();
		}
	 }

	 public void goto_level_editor()
	 {
		scena_po_medziscene = "level_editor";
		print("scena_po_medziscene: " + scena_po_medziscene);
		spusti_nacitanu_scenu();
	 }

	 /// <summary>
	 /// With the no_ads key the premium button is hidden.
	 /// </summary>
	 public void nastav_levelky()
	 {
		if (PlayerPrefs.HasKey("no_ads")) {GameObject.Find("Canvas/levelky").transform.Find("premium_btn2").gameObject.SetActive(false);}
		ScrollSnapRect snr = GameObject.Find("Canvas/levelky/levs").GetComponent<ScrollSnapRect>();
		// The division is on ints before CeilToInt, so it floors. Levelka 9 gives 8/4 = 2, and
		// levelka 8 gives 7/4 = 1, which are pages of four levels.
		int page_pre_levelku = Mathf.CeilToInt((levelka-1)/4);
		snr.SetPage(page_pre_levelku);
		snr.nastav_sipky();
		int i = 0;
		foreach (Transform trs in pole_lev_btns)
		{
			// The no_ads key hides every premium badge.
			if ((PlayerPrefs.HasKey("no_ads")) && (trs.Find("premium_obr") != null)) {trs.Find("premium_obr").gameObject.SetActive(false);}
			// Buttons are matched to levels by their order among the children of lev_btns, so that
			// order must follow level numbers; index i is level i+1 and anything past
			// levelka stays locked.
			if (i > (levelka-1))
			{
			    trs.Find("hviezdy").gameObject.SetActive(false);
			    trs.GetComponent<Button>().interactable = false;
			    trs.GetComponent<zmen_kurzor>().aktivovane = false;
			}
			else
			{
			    // Unlocked buttons lose the lock, and stars are hidden from the top; 2 stars hides
			    // only hviezda03.
			    trs.Find("zamok").gameObject.SetActive(false);
			    if (pole_hviezdy[i] < 3) {trs.Find("hviezdy/hviezda03").gameObject.SetActive(false);}
			    if (pole_hviezdy[i] < 2) {trs.Find("hviezdy/hviezda02").gameObject.SetActive(false);}
			    if (pole_hviezdy[i] < 1) {trs.Find("hviezdy/hviezda01").gameObject.SetActive(false);}
			}
			i = i + 1;
		}
	 }

	 void rachot()
	 {ps.zahraj_shot("svih3");}

	 void rachot2()
	 {ps.zahraj_shot("vybuch_big");}

	
 	/// <summary>
 	/// Hands duration and strength to Awesome2DCamera on the main camera.
 	/// </summary>
 	public static void zemetrasenie(float trvanie , float sila)
	{
		Camera.main.GetComponent<Awesome2DCamera>().shakeDuration = trvanie;
		Camera.main.GetComponent<Awesome2DCamera>().shakeAmount = sila;
	}

	[HideInInspector]
	public static string scena_po_medziscene;
	AsyncOperation ao;
	/// <summary>
	/// Waits a frame, then loads with activation held. isDone stays false until activation is
	/// allowed, so the loop runs until spusti_nacitanu_scenu releases it.
	/// </summary>
	IEnumerator AsynchronousLoad (string scene)
	{

		yield return null;
		ao = SceneManager.LoadSceneAsync(scene);
		ao.allowSceneActivation = false;

		while (!ao.isDone)
		{
			 	yield return null;
		}
	}

		/// <summary>
		/// Fades the cover from 0 to 1 over 0.5 s, and the scene activates only once the screen is
		/// fully covered.
		/// </summary>
		public void spusti_nacitanu_scenu()
		{
			LeanTween.alpha(zakrytie, 0, 0);
			zakrytie.gameObject.SetActive(true);
			LeanTween.alpha(zakrytie, 1, 0.5f).setOnComplete(() => 
			{
				ao.allowSceneActivation = true;
			});
		}

				/// <summary>
				/// The fifth click opens the cheat menu; the counter is never reset, so each later
				/// click opens it too.
				/// </summary>
				public void cheat_click()
	 {
		cheat_clicked = cheat_clicked + 1;
		if (cheat_clicked > 4) {cheat_menu_prid();}
	 }

	 int cheat_clicked = 0;

	   RectTransform cheat_menu;

	 public void cheat_menu_prid()
   {
	   LeanTween.moveX(cheat_menu, 0, 0.5f).setEase(LeanTweenType.linear).setDelay(0);
   }

   public void cheat_menu_odid()
   {
     	LeanTween.moveX(cheat_menu, -1600, 0.5f).setEase(LeanTweenType.easeInQuad).setDelay(0);		
   }


     public void exituj()
	 {
		exituj2();
	 }


	 	 public static void exituj2()
	 {
		print("exitujem");
		Application.Quit();
	 }

	 /// <summary>
	 /// Whole seconds since 1970-01-01 UTC, cast to int.
	 /// </summary>
	 public static int current_epoch_time()
	 {
		System.DateTime epochStart = new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
		int current_epoch_time = (int)(System.DateTime.UtcNow - epochStart).TotalSeconds;
		return current_epoch_time;
	 }

	 /// <summary>
	 /// Seconds left until restore_epoch_time, never negative: restore 1000 and now 940 give 60, a
	 /// past time gives 0.
	 /// </summary>
	 public static int restore_deltatime()
	 {
		 int delat = restore_epoch_time - current_epoch_time();
		 if (delat < 0) {delat = 0;}
		 return delat;
	 }

	public void watch_btn_click()
	{
		watch_btn_click_static();
	}

		/// <summary>
		/// Static so it can be called without a menu instance.
		/// </summary>
		public static void watch_btn_click_static()
	{
		AppodealDemo.skript.ukaz_rewarded();
	}

public void switch_logicko()
{
	_moje.ukaz_log_txt = !_moje.ukaz_log_txt;
	if (_moje.ukaz_log_txt == true) {_moje.log("switch_logicko.............ON ");}
	else {_moje.log("switch_logicko.............OFF ");}

}

public void ukaz_reklamu_click()
{
	AppodealDemo.skript.ukaz_interstitial();
}
public void ukaz_rewarded_click()
{
	watch_btn_click_static();
}

}
