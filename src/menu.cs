/*
 * Runs the main menu: while the active scene is "menu", a frame counter reveals the four buttons
 * once, and the public methods open scenes. Level names are built from the savepoint's level
 * numbers, padded to two digits, then loaded directly or through its loading bar.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class menu : MonoBehaviour
{
    int counter;
    public GameObject button_start;
    public GameObject button_load;
    public GameObject button_info;
    public GameObject button_end;
    public savepoint save;
    private bool firstTime = true;

    void Start()
    {
        save = (savepoint)FindObjectOfType(typeof(savepoint));
    }

    void Update()
    {
        if (SceneManager.GetActiveScene().name == "menu")
        {
            counter++;
            // The counter wraps to stay in 0–100, and firstTime makes the buttons appear only
            // once, on the 50th menu frame.
            if (counter > 100) counter = 0;
            if (firstTime)
            {
                if (counter >= 50)
                {
                    firstTime = false;
                    showMenu();
                }
            }
        }
    }

    public void loadScene(string nameScene)
    {
        SceneManager.LoadScene(nameScene);
    }

    public void loadBiggerScene(string nameScene)
    {
        // This uses the savepoint cached in Start; the other methods look it up again.
        save.loadSceneWithBar(nameScene);
    }

    public void loadRetry()
    {
        savepoint save = (savepoint)FindObjectOfType(typeof(savepoint));
        string leadingZero = string.Empty;
        // The zero pads one-digit levels: level 7 gives "level07", and level 12 gives "level12".
        if (save.getLastLevel() < 10)
            leadingZero = "0";
        save.loadSceneWithBar("level" + leadingZero + save.getLastLevel());
    }

    public void loadNextLevel()
    {

        savepoint save = (savepoint)FindObjectOfType(typeof(savepoint));
        string leadingZero = string.Empty;
        if (save.getPlayerLevel() < 10)
            leadingZero = "0";
        SceneManager.LoadScene("level" + leadingZero + save.getPlayerLevel());

    }

    public void loadLastPlayedLevel()
    {
        savepoint save = (savepoint)FindObjectOfType(typeof(savepoint));
        string leadingZero = string.Empty;
        if (save.getLastLevel() < 10)
            leadingZero = "0";
        SceneManager.LoadScene("level" + leadingZero + save.getLastLevel());
    }

    public void endgame()
    {
        Application.Quit();
    }
    private void showMenu()
    {
        button_start.SetActive(true);
        button_load.SetActive(true);
        button_info.SetActive(true);
        button_end.SetActive(true);
    }

    public void loadSavegame()
    {
        savepoint save = (savepoint)FindObjectOfType(typeof(savepoint));
        save.loadTheGame();
    }
}
