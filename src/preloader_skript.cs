/*
 * Drives a loading screen: a fake progress value fills the bar at half a unit per second, and once
 * the bar passes 0.2 the asynchronous load of _menu.scena_po_medziscene starts. Activation is held
 * until loading reports 0.9 and the shown fill reaches 1, so the scene switches only after the bar
 * is full.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class preloader_skript : MonoBehaviour
{
    bool spustene;
    Image bar;
    float progress_fake;
    float progress;
    float progress_zobrazeny;
    float akoze_nahrava_do = 0.2f;
    void Start()
    {

        _game.spusti_hru();
        spustene = false;
        bar = GameObject.Find("Canvas/bar").GetComponent<Image>();

    }

    // Update is called once per frame
    void Update()
    {
        if(!spustene)
        {
            if(bar.fillAmount > akoze_nahrava_do)
            {
                spustene = true;

                
                StartCoroutine(AsynchronousLoad(_menu.scena_po_medziscene));
            }
        }
        progress_fake += Time.deltaTime*0.5f;
        progress_zobrazeny = progress_fake;
        // The bar shows the real progress instead only when it is behind the fake value and
        // already above 0.2, so a slow load holds the bar back.
        if(progress < progress_fake)
        {
            if(progress > akoze_nahrava_do)
            {
                progress_zobrazeny = progress;
            }
        }
        bar.fillAmount = progress_zobrazeny;
    }

    IEnumerator AsynchronousLoad(string scene)
    {
        yield return null;

        AsyncOperation ao = SceneManager.LoadSceneAsync(scene);
        ao.allowSceneActivation = false;

        while (!ao.isDone)
        {
            // [0, 0.9] > [0, 1]
            progress = Mathf.Clamp01(ao.progress / 0.9f);


            if (ao.progress == 0.9f && progress_zobrazeny >= 1f)
            {
                ao.allowSceneActivation = true;
            }

            yield return null;
        }
    }
}
