/*
 * Sizes the orthographic camera from screen proportions at start.
 */
using UnityEngine;

public class testCam : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // For a 1080x1920 screen: 5/1080*1920/1.85 gives about 4.80.
        Camera.main.orthographicSize = 5f / Screen.width * Screen.height / 1.85f;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
