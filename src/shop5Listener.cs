/*
 * Shop screen for upgrade 5, paid in coins with a quest-star minimum. Start finds the savepoint,
 * shows the coins and checks availability, and buyUpgrade runs the same check again after spending
 * and saving.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class shop5Listener : MonoBehaviour
{
    public Text coinText;
    savepoint save;
    public GameObject btn_buy;
    int needed_coins = 1250, needed_quest_stars = 50;
    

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
        // Owning upgrade 6 also blocks this offer. For example, 1250 coins and 49 stars hides the
        // button.
        if (save.getUpgrade(5) == true || save.getUpgrade(6)== true || save.getPlayerCoins()<needed_coins  || save.getPlayerRubys() < needed_quest_stars)
        {
            btn_buy.SetActive(false);
        }
    }

    public void buyUpgrade()
    {
        // Assumes funds are sufficient; only the hidden button prevents a purchase that would
        // leave a negative balance.
        save.setPlayerCoins(save.getPlayerCoins() - needed_coins);
        save.setUpgrade(5, true);
        save.saveTheGame();
        coinText.text = save.getPlayerCoins().ToString();

        checkBuyAvailable();
    }
}
