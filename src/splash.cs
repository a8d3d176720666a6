/*
 * Counts frames and loads the menu scene once the count passes goalTime.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class splash : MonoBehaviour
{
    int counter;
    public int goalTime;
    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        counter++;
        

        // goalTime is in frames, not seconds. For example, 120 means the menu loads on frame 121,
        // about two seconds at 60 fps.
        if (counter>goalTime)
        {
            SceneManager.LoadScene("menu");
        }
    }
}
