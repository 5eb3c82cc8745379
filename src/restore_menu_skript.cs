using UnityEngine;
using TMPro;

public class restore_menu_skript : MonoBehaviour
{
    // The wait for new lives once the last one is lost.
    public static int pridavok_v_sekundach = 1200;

    TextMeshProUGUI cas_txt;

    void Start()
    {
        cas_txt = transform.Find("cas_txt").GetComponent<TextMeshProUGUI>();
    }

    void Update()
    {
        int zostava = _menu.restore_deltatime();
        cas_txt.text = (zostava / 60) + ":" + (zostava % 60).ToString("00");
        // Once the wait is over, a player with no life left gets them all back.
        if (zostava == 0 && _menu.zivoty == 0)
        {
            _game.dopln_zivoty();
        }
    }

    public void restore_menu_prid()
    {
        LeanTween.moveX(GetComponent<RectTransform>(), 0, 0.5f);
    }

    public void premium_menu_prid()
    {
        LeanTween.moveX(GameObject.Find("Canvas_restore/premium_menu").GetComponent<RectTransform>(), 0, 0.5f);
    }
}
