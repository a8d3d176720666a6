/*
 * Shop screen for upgrade 6, sold for coins with a quest-star minimum or through a real-money
 * button. Start locates the savepoint, displays the coins and hides the buttons that cannot apply.
 * buyUpgrade spends the coins, saves, and runs that check again.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class shop6Listener : MonoBehaviour
{
    public Text coinText;
    savepoint save;
    public GameObject btn_buy, btn_buyMoney;
    int needed_coins = 43750, needed_quest_stars = 125;
    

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
        // Needs at least 43750 coins and 125 stars. For example, 43749 coins hides the button.
        if (save.getUpgrade(6) == true || save.getPlayerCoins()<needed_coins  || save.getPlayerRubys()<needed_quest_stars)
        {
            btn_buy.SetActive(false);
        }

        // The real-money button is hidden only after upgrade 6 is owned.
        if (save.getUpgrade(6) == true)
        {
            btn_buyMoney.SetActive(false);
        }
    }

    public void buyUpgrade()
    {
        save.setPlayerCoins(save.getPlayerCoins() - needed_coins);
        save.setUpgrade(6, true);
        save.saveTheGame();
        coinText.text = save.getPlayerCoins().ToString();

        checkBuyAvailable();
    }
}
