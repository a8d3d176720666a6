/*
 * Moves this object up each frame by the player's speed once the level has started, so the view
 * follows the player.
 */
using UnityEngine;

public class scroll : MonoBehaviour
{
    public player pl;
   
    // Start is called before the first frame update
    void Start()
    {
      
    }

    // Update is called once per frame
    void Update()
    {
        if (pl.isLevelStarted())
        {
            transform.position = new Vector3(transform.position.x, transform.position.y + pl.getSpeed(), transform.position.z);
        }
    }
}
