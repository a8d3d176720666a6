/*
 * Shop screen for upgrade 7, paid in coins with a quest-star minimum. Start finds the savepoint,
 * shows the coins and checks availability, and buyUpgrade repeats the check after spending and
 * saving.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class shop7Listener : MonoBehaviour
{
    public Text coinText;
    savepoint save;
    public GameObject btn_buy;
    int needed_coins = 2000, needed_quest_stars = 125;
    

    // Start is called before the first frame update
    void Start()
    {
        save = (savepoint)FindObjectOfType(typeof(savepoint));
        coinText.text = save.getPlayerCoins().ToString();


        checkBuyAvailable();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void loadScene(string s)
    {
        SceneManager.LoadScene(s);
    }


    void checkBuyAvailable()
    {
        // Owning upgrade 8 also hides this offer. For example, 2500 coins with 100 stars hides it,
        // because 100 is less than 125.
        if (save.getUpgrade(7) == true|| save.getUpgrade(8)== true || save.getPlayerCoins()<needed_coins  || save.getPlayerRubys()<needed_quest_stars)
        {
            btn_buy.SetActive(false);
        }
    }

    public void buyUpgrade()
    {
        // No funds check here; it depends on the button being hidden.
        save.setPlayerCoins(save.getPlayerCoins() - needed_coins);
        save.setUpgrade(7, true);
        save.saveTheGame();
        coinText.text = save.getPlayerCoins().ToString();

        checkBuyAvailable();
    }
}
