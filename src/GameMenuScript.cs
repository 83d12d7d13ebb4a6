using UnityEngine;
using UnityEngine.SceneManagement;
public class GameMenuScript : MonoBehaviour
{
    public GameObject menu;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Escape flips the menu each press; the cursor is shown only while the menu is open.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            menu.active = !menu.active;
            if (menu.active)
            {
                Cursor.visible = true;
            }
            else
            {
                Cursor.visible = false;
            }
        }
    }
    /// <summary>
    /// Reloading "Game" resets all scene state, including the watermelon count.
    /// </summary>
    public void Restart()
    {
        SceneManager.LoadScene("Game");
    }

    public void ExitMenu()
    {
        SceneManager.LoadScene("Menu");
    }
}
