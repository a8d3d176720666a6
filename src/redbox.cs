/*
 * Shows this object's renderer while the player reports damage, then hides it and clears that flag
 * once damage persists several frames.
 */
using UnityEngine;

public class redbox : MonoBehaviour
{
    public player pl;
    int counter = 1;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        checkDamageOfPlayer();
    }


private void checkDamageOfPlayer()
    {
        if (pl.playerGotDamage())
        {
            counter++;
            GetComponent<Renderer>().enabled = true;
        }
        else
        {
            counter = 1;
        }
        // From 1, the fourth consecutive damaged frame reaches 5.
        if (counter >= 5)
        {
            GetComponent<Renderer>().enabled = false;
            pl.setPlayerGotDamage(false);
        }
    }

}
