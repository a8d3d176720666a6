/*
 * Sound and music toggle buttons. Start looks up the savepoint and sets each button's sprite from
 * the saved flags. Each toggle flips its flag in the savepoint and then refreshes both sprites, so
 * the icons always match the stored state.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class soundChecker : MonoBehaviour
{
    /// <summary>
    /// Public, but Start always replaces it with the first savepoint found in the scene.
    /// </summary>
    public savepoint save;
    public GameObject btn_sound;
    public GameObject btn_music;

    // Start is called before the first frame update
    void Start()
    {
        save = (savepoint)FindObjectOfType(typeof(savepoint));
        checkButtons();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Flips the sound flag; calling it twice restores the original value.
    /// </summary>
    public void changeSound()
    {
        if (save.getSound() == true)
        {
            save.setSound(false);
        }
        else
        {
            save.setSound(true);
        }


        checkButtons();
    }

    public void changeMusic()
    {
        if (save.getMusic() == true)
        {
            save.setMusic(false);
        }
        else
        {
            save.setMusic(true);
        }


        checkButtons();
    }

    /// <summary>
    /// Sprites are loaded by name from a Resources folder, so the assets sound_on, sound_off,
    /// music_on and music_off must exist there.
    /// </summary>
    void checkButtons()
    {
        if (save.getSound()==true)
        {
            btn_sound.GetComponent<Image>().sprite = Resources.Load<Sprite>("sound_on");
        }
        else
        {
            btn_sound.GetComponent<Image>().sprite = Resources.Load<Sprite>("sound_off");
        }

        if (save.getMusic() == true)
        {
            btn_music.GetComponent<Image>().sprite = Resources.Load<Sprite>("music_on");
        }
        else
        {
            btn_music.GetComponent<Image>().sprite = Resources.Load<Sprite>("music_off");
        }
    }
}
