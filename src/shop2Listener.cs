/*
 * Shop screen for upgrade 2, paid either in coins with a quest-star minimum or by a real-money
 * purchase. Start finds the shared savepoint, shows the coin balance and hides the buttons that
 * cannot be used. buyUpgrade spends the coins, marks the upgrade, saves, and then runs the same
 * check again.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class shop2Listener : MonoBehaviour
{
    public Text coinText;
    savepoint save;
    public GameObject btn_buy,btn_buyMoney;
    /// <summary>
    /// buyUpgrade subtracts only needed_coins; needed_quest_stars is a threshold compared with
    /// getPlayerRubys().
    /// </summary>
    int needed_coins=12500, needed_quest_stars = 100;
    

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


    /// <summary>
    /// Only hides buttons and never shows them again. The real-money button hides only once upgrade
    /// 2 is owned, whatever the balances.
    /// </summary>
    void checkBuyAvailable()
    {
        if (save.getUpgrade(2) == true || save.getPlayerCoins()<needed_coins || save.getPlayerRubys()<needed_quest_stars)
        {
            btn_buy.SetActive(false);
        }

        if (save.getUpgrade(2) == true)
        {
            btn_buyMoney.SetActive(false);
        }
    }

    /// <summary>
    /// Does not check the balance itself; it relies on the buy button being hidden when funds are
    /// short.
    /// </summary>
    public void buyUpgrade()
    {
        save.setPlayerCoins(save.getPlayerCoins() - needed_coins);
        save.setUpgrade(2, true);
        save.saveTheGame();
        coinText.text = save.getPlayerCoins().ToString();

        checkBuyAvailable();
    }
    public void buyWithRealMoney()
    {
        Purchaser.Instance.BuyPermanentHearts();
    }
}
