/*
 * Shows one of three background children for the level in _menu.hrana_levelka, picked from a
 * 40-entry table that starts at level 1; level 0 leaves the backgrounds as they are.
 */
using System.Collections.Generic;
using UnityEngine;

public class pozadie_skript : MonoBehaviour
{
    List<float> pozadia = new List<float>()
    {
        1,1,1,2,
        1,1,1,2,
        1,1,1,2,
        3,1,1,2,
        3,1,1,1,
        2,3,1,1,
        2,1,1,1,
        2,3,1,1,
        2,1,3,1,
        2,3,1,1
    };
    // Start is called before the first frame update
    void Start()
    {
        if(_menu.hrana_levelka == 0){
            return;
        }
        // All three are hidden first, so only the one that matches ends up active.
        transform.Find("pozadie01").gameObject.SetActive(false);
        transform.Find("pozadie02").gameObject.SetActive(false);
        transform.Find("pozadie03").gameObject.SetActive(false);
        // Valid values are 1, 2 or 3.
        if(pozadia[_menu.hrana_levelka-1] == 1)
        {
            transform.Find("pozadie01").gameObject.SetActive(true);
        }
        if(pozadia[_menu.hrana_levelka-1] == 2)
        {
            transform.Find("pozadie02").gameObject.SetActive(true);
        }
        if(pozadia[_menu.hrana_levelka-1] == 3)
        {
            transform.Find("pozadie03").gameObject.SetActive(true);
        }
        
    }

    
}
