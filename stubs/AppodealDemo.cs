// Stand-in for AppodealDemo, the ad service's script. The ad service is not rebuilt: each call
// prints what would be shown, and a rewarded video counts as watched, so the game gives its reward.
using UnityEngine;

public class AppodealDemo : MonoBehaviour
{
    public static AppodealDemo skript;

    void Awake()
    {
        skript = this;
    }

    public void ukaz_banner() { print("reklama: banner ukazany"); }
    public void skry_banner() { print("reklama: banner skryty"); }
    public void ukaz_interstitial() { print("reklama: interstitial ukazany"); }

    public void ukaz_rewarded()
    {
        print("reklama: rewarded video pozrete");
        _menu.restore_epoch_time = 0;
        _game.dopln_zivoty();
    }
}
