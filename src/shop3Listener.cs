/*
 * Shop screen for upgrade 3, paid in coins with a quest-star minimum. Start finds the savepoint,
 * shows the coins and runs the availability check, which buyUpgrade repeats after spending and
 * saving.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class shop3Listener : MonoBehaviour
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
        // Owning upgrade 4 also hides this offer. For example, 1200 coins hides the button because
        // 1200 is less than 1250.
        if (save.getUpgrade(3) == true || save.getUpgrade(4)== true || save.getPlayerCoins()<needed_coins  || save.getPlayerRubys()<needed_quest_stars)
        {
            btn_buy.SetActive(false);
        }
    }

    public void buyUpgrade()
    {
        // There is no balance check here; the hidden button is the only guard against
        // overspending.
        save.setPlayerCoins(save.getPlayerCoins() - needed_coins);
        save.setUpgrade(3, true);
        save.saveTheGame();
        coinText.text = save.getPlayerCoins().ToString();

        checkBuyAvailable();
    }
}
