/*
 * Main-menu button handlers: load the Game scene, show or hide the options panel, or quit the
 * application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuScript : MonoBehaviour
{
    public GameObject panel;
    public void StartGame()
    {
        SceneManager.LoadScene("Game");
    }

    public void openOptions()
    {
        panel.active = true;
    }

    public void closeOptions()
    {
        panel.active = false;
    }
    public void Exit()
    {
        Application.Quit();
    }
}
