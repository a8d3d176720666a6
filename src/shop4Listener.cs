/*
 * Shop screen for upgrade 4, sold for coins with a quest-star minimum or by a separate real-money
 * button. Start finds the savepoint, shows the coins and hides the buttons that do not apply.
 * buyUpgrade repeats that check after it spends coins and saves.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class shop4Listener : MonoBehaviour
{
    public Text coinText;
    savepoint save;
    public GameObject btn_buy,btn_buyMoney;
    int needed_coins = 43750, needed_quest_stars = 120;
    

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
        // For example, 50000 coins with 100 stars still hides the button, because 100 is less than
        // 120.
        if (save.getUpgrade(4) == true || save.getPlayerCoins()<needed_coins  || save.getPlayerRubys()<needed_quest_stars)
        {
            btn_buy.SetActive(false);
        }
        // The real-money button depends only on ownership, not on balances.
        if (save.getUpgrade(4) == true)
        {
            btn_buyMoney.SetActive(false);
        }
    }

    public void buyUpgrade()
    {
        save.setPlayerCoins(save.getPlayerCoins() - needed_coins);
        save.setUpgrade(4, true);
        save.saveTheGame();
        coinText.text = save.getPlayerCoins().ToString();

        checkBuyAvailable();
    }
}
