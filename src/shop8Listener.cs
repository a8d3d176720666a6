/*
 * Shop screen for upgrade 8, sold for coins with a quest-star minimum or through a real-money
 * button. Start finds the savepoint, shows the coins and hides the buttons that do not apply.
 * buyUpgrade spends the coins, saves, and rechecks.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class shop8Listener : MonoBehaviour
{
    public Text coinText;
    savepoint save;
    public GameObject btn_buy, btn_buyMoney;
    int needed_coins = 80000, needed_quest_stars = 250;
    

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
        // Requires 80000 coins and 250 stars. For example, 80000 coins with 249 stars keeps the
        // button hidden.
        if (save.getUpgrade(8) == true || save.getPlayerCoins()<needed_coins  || save.getPlayerRubys()<needed_quest_stars)
        {
            btn_buy.SetActive(false);
        }

        // The real-money button hides only once upgrade 8 is owned, whatever the balances.
        if (save.getUpgrade(8) == true)
        {
            btn_buyMoney.SetActive(false);
        }
    }

    public void buyUpgrade()
    {
        save.setPlayerCoins(save.getPlayerCoins() - needed_coins);
        save.setUpgrade(8, true);
        save.saveTheGame();
        coinText.text = save.getPlayerCoins().ToString();

        checkBuyAvailable();
    }
}
