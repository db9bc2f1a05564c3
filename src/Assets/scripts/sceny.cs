/*
 * Scene navigation helpers; pressing R in any scene with this component reloads the active scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class sceny : MonoBehaviour
{
    public void ZmenScenu(string jmeno) 
    {
        SceneManager.LoadScene(jmeno);
    }

    public void Restart()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    public void Update()
    {
        if(Input.GetKeyDown(KeyCode.R))
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        }
    }

    public void Menu()
    {
        SceneManager.LoadScene("Menu");
    }
    public void Vypni()
    {
        // Deleting all PlayerPrefs also clears the saved skin index before quitting.
        PlayerPrefs.DeleteAll();
        Application.Quit();
    }

    public void Tutorial()
    {
        SceneManager.LoadScene("tutorial1");
    }


}
