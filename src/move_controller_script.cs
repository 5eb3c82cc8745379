using UnityEngine;

public class move_controller_script : MonoBehaviour
{
    /// <summary>
    /// Of the six hero looks (hero01 to hero06), only the one of _menu.typ is shown.
    /// </summary>
    public void nastav_typ()
    {
        for (int i = 1; i <= 6; i++)
        {
            transform.Find("hero0" + i).gameObject.SetActive(i == _menu.typ);
        }
    }
}
