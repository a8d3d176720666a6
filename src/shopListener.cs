/*
 * Shop screen for upgrade 1, paid in coins. Start finds the savepoint, shows the coins and checks
 * availability, and buyUpgrade runs the same check again after spending and saving.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class shopListener : MonoBehaviour
{
    public Text coinText;
    savepoint save;
    public GameObject btn_buy;
    /// <summary>
    /// needed_quest_stars is never assigned, so it stays 0.
    /// </summary>
    int needed_coins = 500, needed_quest_stars;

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
        // With a star minimum of 0, the star test fails only on a negative count. Owning upgrade 2
        // also hides this offer.
        if (save.getUpgrade(1) == true || save.getUpgrade(2) == true || save.getPlayerCoins()<needed_coins || save.getPlayerRubys()<needed_quest_stars)
        {
            btn_buy.SetActive(false);
        }
    }

    public void buyUpgrade()
    {
        // Assumes at least 500 coins, because only the hidden button guards this.
        save.setPlayerCoins(save.getPlayerCoins() - needed_coins);
        save.setUpgrade(1, true);
        save.saveTheGame();
        coinText.text = save.getPlayerCoins().ToString();

        checkBuyAvailable();
    }
}
