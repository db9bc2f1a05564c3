/*
 * Shows or hides a given button or image by toggling its GameObject; Znova and Menu also pause the
 * game by setting timeScale to 0, and no method here restores it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class pocitac : MonoBehaviour
{
    public void SchovejZnova(Button tlac)
    {
        tlac.gameObject.SetActive(false);
    }
    public void Znova(Button tlac)
    {
        tlac.gameObject.SetActive(true);
        Time.timeScale = 0;
    }
    public void Menu(Button tlac)
    {
        tlac.gameObject.SetActive(true);
        Time.timeScale = 0;
    }
    public void SchovejMenu(Button tlac)
    {
        tlac.gameObject.SetActive(false);
    }

    public void Vyhra(Image tlac)
    {
        tlac.gameObject.SetActive(true);
    }
    public void SchovejVyhra(Image tlac)
    {
        tlac.gameObject.SetActive(false);
    }
}
