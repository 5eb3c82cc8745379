using UnityEngine;

public class well_done_skript : MonoBehaviour
{
    // Set when a new hero is unlocked; winning a level unlocks none, heroes past the first need the premium key.
    public static bool novy_hero_odomknuty = false;

    public void well_done_prid()
    {
        gameObject.SetActive(true);
        LeanTween.moveX(GetComponent<RectTransform>(), 0, 0.75f);

        int lev = _menu.hrana_levelka;
        // The test level (0) keeps no result.
        if (lev == 0)
        {
            return;
        }
        int hviezdy = 1;
        if (_game.cas_hry < 60)
        {
            hviezdy = 2;
        }
        if (_game.cas_hry < 30)
        {
            hviezdy = 3;
        }
        int score = Mathf.Max(1000 - 10 * _game.cas_hry, 100);
        _menu.pole_hviezdy[lev - 1] = Mathf.Max(_menu.pole_hviezdy[lev - 1], hviezdy);
        _menu.pole_score[lev - 1] = Mathf.Max(_menu.pole_score[lev - 1], score);

        // Winning the newest unlocked level opens the next one.
        if (lev == _menu.levelka && _menu.levelka < 40)
        {
            _menu.levelka++;
        }
        _menu.uloz_hru();
    }
}
