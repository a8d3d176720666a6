/*
 * Runs a boss's health bar and fire timer. While hp is above zero, Update advances a frame
 * counter, refreshes the bar through check, and every shootSpeed frames calls shoot, which steps
 * the attack mode. Projectile collisions destroy the projectile and subtract one hp; the hit that
 * takes the last one runs check, which shows the empty bar and explodes the boss.
 */
using UnityEngine;
using UnityEngine.UI;

public class Boss : MonoBehaviour
{
    private int counter;

    public Slider energy;
    private int hp = 1;
    public int hpMax = 1;

    public int belohnungCoins;
    public int belohnungScheine;

    /// <summary>
    /// Counted in Update calls, not seconds, so the real fire interval depends on frame rate.
    /// </summary>
    public int shootSpeed = 100;
    public int shootModi = 2;
    private int currentShootModi = 1;


    void Start()
    {
        hp = hpMax;
    }

    // Update is called once per frame
    void Update()
    {
        if(isAlive())
        {
            counter++;
            check();

            if(counter >= shootSpeed)
            {
                counter = 0;
                shoot();
            }
        }
    }

    
    void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "geschoss")
        {
            Destroy(other.gameObject);
            getDamage();
            Debug.Log("HP: "+hp+" | MAX: "+hpMax);
        }
    }

    void shoot()
    {
        switch (currentShootModi)
        {
            case 1:

                break;
            case 2:
            
                break;
            case 3:

                break;
            case 4:

                break;
            case 5:

                break;
            default:
                Debug.Log("Fehler : shoot() in Boss.cs : currentShootModi out of range");
                break;
        }

        // Modes cycle 1 through shootModi, so with shootModi 2 the order runs 1, 2, 1, 2.
        currentShootModi++;
        if (currentShootModi > shootModi)
        {
            currentShootModi = 1;
        }
    }

    
    public void check()
    {
        // Casting both values to float gives the slider a fraction from 0 to 1; for example, hp 3
        // of 4 yields 0.75 rather than an integer 0.
        energy.value = (float)hp/(float)hpMax;

        if (hp < 1)
        {
            bossExplode();
        }
    }
    

    public void bossExplode()
    {
        giveBelohnung();
    }


    public void giveBelohnung()
    {
    }


    public bool isAlive()
    {
        return hp > 0;
    }

    public void getDamage() // zieht den Schaden vom Boss ab
    {
        hp--;
        if (hp == 0)
        {
            check(); // Update stops at 0 hp, so the last hit empties the bar and explodes the boss here
        }
    }
}
