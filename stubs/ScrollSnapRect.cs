// Stand-in for ScrollSnapRect, the level grid's pager: moves the grid of level buttons (lev_btns,
// four a page) to a page and shows the page arrows. Written from the game's calls.
using UnityEngine;

public class ScrollSnapRect : MonoBehaviour
{
    public GameObject prevButton;
    public GameObject nextButton;
    const float pageWidth = 1000;
    int currentPage;

    int pages()
    {
        return Mathf.CeilToInt(transform.Find("lev_btns").childCount / 4f);
    }

    public void SetPage(int page)
    {
        currentPage = page < 0 ? 0 : page >= pages() ? pages() - 1 : page;
        Transform grid = transform.Find("lev_btns");
        grid.position = new Vector3(-currentPage * pageWidth, grid.position.y, grid.position.z);
    }

    public void nastav_sipky()
    {
        prevButton.SetActive(currentPage > 0);
        nextButton.SetActive(currentPage < pages() - 1);
    }
}
