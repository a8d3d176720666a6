/*
 * Every frame, sets four frame objects' sprites to "rahmenGrun" or "rahmen" based on upgrade flags
 * read from the scene's savepoint. The savepoint is looked up once in Start, so one must exist in
 * the scene before the first Update.
 */
using UnityEngine;

public class rahmenChecker : MonoBehaviour
{
    public GameObject rahmen1;
    /// <summary>
    /// Upgrade index passed to save.getUpgrade for rahmen1; the next index up is checked too.
    /// </summary>
    public int rahmen1_int;
    public GameObject rahmen2;
    public int rahmen2_int;
    public GameObject rahmen3;
    public int rahmen3_int;
    public GameObject rahmen4;
    public int rahmen4_int;

    savepoint save;

    // Start is called before the first frame update
    void Start()
    {
        // Cached here; checkRahmen reads it every frame.
        save = (savepoint)FindObjectOfType(typeof(savepoint));
    }


    // Update is called once per frame
    void Update()
    {
        checkRahmen();
    }

    void checkRahmen()
    {
        // Example: with rahmen1_int = 4, upgrade 4 or 5 being set turns frame 1 green.
        if (save.getUpgrade(rahmen1_int) || save.getUpgrade(rahmen1_int + 1))
        {
            rahmen1.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("rahmenGrun");
        }
        else
        {
            rahmen1.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("rahmen");
        }

        // Unlike frames 1 and 3, only this frame's own index counts.
        if (save.getUpgrade(rahmen2_int))
        {
            rahmen2.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("rahmenGrun");
        }
        else
        {
            rahmen2.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("rahmen");
        }

        if (save.getUpgrade(rahmen3_int) || save.getUpgrade(rahmen3_int + 1))
        {
            rahmen3.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("rahmenGrun");
        }
        else
        {
            rahmen3.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("rahmen");
        }

        if (save.getUpgrade(rahmen4_int))
        {
            rahmen4.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("rahmenGrun");
        }
        else
        {
            rahmen4.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("rahmen");
        }
    }
}
