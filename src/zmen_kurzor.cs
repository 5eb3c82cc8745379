using UnityEngine;

public class zmen_kurzor : MonoBehaviour
{
    // Set false on locked level buttons.
    public bool aktivovane = true;
}
