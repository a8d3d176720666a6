/*
 * Does Unity's part, and no more, for one walk through the game in the engine stand-in: it builds
 * each scene's objects as the scene loads, runs frames, steers the tank with the mouse and delivers
 * the collisions, from the splash to "levelCompleted".
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program
{
    /// <summary>
    /// Kept from the splash scene so that the levelCompleted branch can print the saved results
    /// after the level's own objects are gone.
    /// </summary>
    static savepoint save;
    /// <summary>
    /// A per-scene hook that plays the user's part after each frame. The scene-change step clears
    /// it before each build, so a hook never acts on a scene that has been left.
    /// </summary>
    static Action afterFrame;
    /// <summary>
    /// Set by Application.Quit through the quitting event, or on reaching levelCompleted. It stops
    /// the loop and makes the exit code 0.
    /// </summary>
    static bool done;

    static int Main()
    {
        Screen.width = 1080;
        Screen.height = 1920;
        Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "tank-example");
        Directory.CreateDirectory(Application.persistentDataPath);
        Application.quitting += () => done = true;
        Host.Reset("splash");
        string shown = null;
        // At most 5000 frames. A walk that neither quits nor reaches levelCompleted by then
        // returns 1.
        for (int frame = 0; frame < 5000 && !done; frame++)
        {
            string scene = SceneManager.GetActiveScene().name;
            // Checked before each frame, so a scene loaded during the previous frame, by a script
            // or by an asynchronous load's last step, has its objects built before the next frame
            // calls their Start.
            if (scene != shown)
            {
                shown = scene;
                Console.WriteLine("scene: " + scene);
                afterFrame = null;
                build(scene);
            }
            // Building levelCompleted sets done, so no frame runs in that scene.
            if (!done) Host.RunFrame();
            afterFrame?.Invoke();
        }
        return done ? 0 : 1;
    }

    /// <summary>
    /// One object per component, tagged so that scripts and collisions can tell pickups apart.
    /// </summary>
    static T add<T>(string name, string tag = "Untagged") where T : Component, new()
    {
        GameObject gameObject = new GameObject(name) { tag = tag };
        return gameObject.AddComponent<T>();
    }

    static void build(string scene)
    {
        if (scene == "splash")
        {
            save = add<savepoint>("savepoint");
            add<splash>("splash").goalTime = 120;
        }
        else if (scene == "menu")
        {
            menu m = add<menu>("menu");
            // All four start inactive. The hook clicks start only after the menu script has made
            // it active.
            GameObject[] buttons = new GameObject[4];
            for (int i = 0; i < 4; i++)
            {
                buttons[i] = add<Button>("button" + i).gameObject;
                buttons[i].SetActive(false);
            }
            m.button_start = buttons[0];
            m.button_load = buttons[1];
            m.button_info = buttons[2];
            m.button_end = buttons[3];
            Button start = m.button_start.GetComponent<Button>();
            start.onClick.AddListener(() => m.loadBiggerScene("level01"));
            // Clicks again after each frame while the button is active, until a scene change
            // clears the hook.
            afterFrame = () => { if (m.button_start.activeSelf) start.onClick.Invoke(); };
        }
        else if (scene == "loadingBar")
        {
            loadingScript bar = add<loadingScript>("loading");
            bar.slider = add<Slider>("slider");
            bar.loadingText = add<Text>("loadingText");
        }
        else if (scene == "level01")
        {
            buildLevel();
        }
        else if (scene == "levelCompleted")
        {
            Console.WriteLine("collected coins: " + save.getPlayerCollectedCoins());
            Console.WriteLine("level-1 quests completed: " + save.getQuest1Completed() + ", "
                + save.getQuest2Completed() + ", " + save.getQuest3Completed());
            done = true;
        }
    }

    static void buildLevel()
    {
        player tank = add<player>("player");
        tank.gameObject.AddComponent<SpriteRenderer>();
        tank.gameObject.AddComponent<Collider2D>();
        tank.source = tank.gameObject.AddComponent<AudioSource>();
        tank.text_coins = add<Text>("coins");
        level stage = add<level>("level");
        stage.pl = tank;
        stage.levelNumber = 1;
        stage.value_coin = 10;
        stage.value_geldscheine = 50;
        tank.levelstage = stage;
        // Full hearts 1 to 8 and empty ones 6 to 8, named as GameObject.Find will look them up.
        for (int i = 1; i <= 8; i++) add<SpriteRenderer>("herz_voll (" + i + ")");
        for (int i = 6; i <= 8; i++) add<SpriteRenderer>("herz_leer (" + i + ")");
        levelAnimationScript intro = add<levelAnimationScript>("intro");
        intro.pl = tank;
        intro.framesToDie = 60;
        scroll view = add<scroll>("view");
        view.pl = tank;

        // The pickups stand along the way at (x, y); the tank rides with the scrolling view.
        GameObject[] pickups = { pickup("coin", -1.5f, 2f), pickup("geldschein", 1.5f, 5f), pickup("winzone", 0f, 9f) };
        afterFrame = () =>
        {
            // Picks the first pickup, in the order listed, whose y is not more than 0.5 below the
            // view. When all are passed, the hook does nothing.
            Vector3 at = view.transform.position;
            GameObject next = Array.Find(pickups, p => p.transform.position.y + 0.5f > at.y);
            if (next == null) return;
            // Steers the tank under the pickup: x + 2.55, scaled by a tenth of the screen height.
            // The coin at x -1.5 gives a mouse x of 1.05 * 192 = 201.6. The tests' mouse 680
            // giving x 0.99 matches this mapping.
            Input.mousePosition = new Vector3((next.transform.position.x + 2.55f) * Screen.height / 10f, 0f);
            // Touches only when the pickup is within 0.5 of the view in height and of the tank
            // sideways. Host.Collide ignores a pickup no longer in the scene or with its collider
            // off, so once a pickup has gone, further calls do nothing.
            if (Math.Abs(next.transform.position.y - at.y) < 0.5f && Math.Abs(next.transform.position.x - tank.getX()) < 0.5f)
            {
                // Printed before the winzone contact, which leaves the level.
                if (next.tag == "winzone") Console.WriteLine("coins text: " + tank.text_coins.text);
                Host.Collide(tank.gameObject, next);
            }
        };
    }

    /// <summary>
    /// Tag and name are the same. The collider lets Host.Collide deliver the contact, and the
    /// AudioSource is there for the pickup's sound.
    /// </summary>
    static GameObject pickup(string tag, float x, float y)
    {
        GameObject gameObject = add<SpriteRenderer>(tag, tag).gameObject;
        gameObject.AddComponent<Collider2D>();
        gameObject.AddComponent<AudioSource>();
        gameObject.transform.position = new Vector3(x, y);
        return gameObject;
    }
}
