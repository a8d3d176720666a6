/*
 * Screen offering only a real-money button. The button stays visible until upgrades 2, 4, 6 and 8
 * are all owned.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class shopUltimaListener : MonoBehaviour
{
    savepoint save;
    public GameObject btn_buyMoney;

    // Start is called before the first frame update
    void Start()
    {
        save = (savepoint)FindObjectOfType(typeof(savepoint));

       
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
        // All four must be owned. For example, owning 2, 4 and 6 but not 8 keeps the button shown.
        if (save.getUpgrade(2) == true && save.getUpgrade(4) == true && save.getUpgrade(6) == true && save.getUpgrade(8) == true)
        {
            btn_buyMoney.SetActive(false);
        }
    }
}
