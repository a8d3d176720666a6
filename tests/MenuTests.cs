/*
 * Drives the menu-side scripts (splash, main menu, loading bar, how-to pages, level select, quest
 * board, star screen, upgrade frames, sound toggles) and asserts the scene, active objects, texts
 * and sprites they leave. Each test wires new GameObjects and components into the script's fields,
 * then steps frames. Save values that a script reads are set before the frame that runs it.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void splashLoadsTheMenuAfterGoalTimeFrames()
    {
        // The load is pinned to frame 121: after exactly goalTime frames the scene is still
        // splash, and one more frame opens menu, so loading a frame early or late fails.
        add<splash>().goalTime = 120;
        frames(120);
        Assert.Equal("splash", scene);
        frames(1);
        Assert.Equal("menu", scene);
    }

    [Fact]
    public void menuShowsItsButtonsOnceOnTheFiftiethFrame()
    {
        SceneManager.LoadScene("menu");
        menu m = add<menu>();
        GameObject[] buttons = { new GameObject("start"), new GameObject("load"), new GameObject("info"), new GameObject("end") };
        foreach (GameObject button in buttons) button.SetActive(false);
        (m.button_start, m.button_load, m.button_info, m.button_end) = (buttons[0], buttons[1], buttons[2], buttons[3]);

        // All four stay hidden through frame 49 and appear on frame 50; hiding start again for 150
        // more frames then checks they are shown once, not re-activated every frame.
        frames(49);
        Assert.DoesNotContain(buttons, b => b.activeSelf);
        frames(1);
        Assert.All(buttons, b => Assert.True(b.activeSelf));
        buttons[0].SetActive(false);
        frames(150);
        Assert.False(buttons[0].activeSelf);
    }

    [Fact]
    public void menuLoadsScenesAndPadsLevelNames()
    {
        SceneManager.LoadScene("menu");
        menu m = add<menu>();
        frames(1);

        m.loadScene("howTo");
        Assert.Equal("howTo", scene);
        // A bigger scene opens loadingBar and leaves the real target in the save for the bar.
        m.loadBiggerScene("level01");
        Assert.Equal(("loadingBar", "level01"), (scene, save.getNextSceneToLoad()));
        // Levels are padded to two digits: last level 7 opens level07 directly, while loadRetry
        // with 12 goes through the bar as level12.
        save.setLastLevel(7);
        m.loadLastPlayedLevel();
        Assert.Equal("level07", scene);
        save.setLastLevel(12);
        m.loadRetry();
        Assert.Equal(("loadingBar", "level12"), (scene, save.getNextSceneToLoad()));
        save.setPlayerLevel(3);
        m.loadNextLevel();
        Assert.Equal("level03", scene);

        bool quit = false;
        Action onQuit = () => quit = true;
        Application.quitting += onQuit;
        m.endgame();
        Application.quitting -= onQuit;
        Assert.True(quit);
    }

    /// <summary>
    /// Builds a loading screen with a new Slider and Text; callers store the target scene in the
    /// save first.
    /// </summary>
    loadingScript loadingBar()
    {
        loadingScript bar = add<loadingScript>();
        bar.slider = add<Slider>();
        bar.loadingText = add<Text>();
        return bar;
    }

    [Fact]
    public void loadingBarLoadsTheNextSceneWhileTheSliderShowsProgress()
    {
        save.loadSceneWithBar("level02");
        Slider slider = loadingBar().slider;
        float[] shown = new float[4];
        for (int i = 0; i < 4; i++)
        {
            frames(1);
            shown[i] = slider.value;
        }
        // Across four frames the slider reads 0, 1/3, 2/3 and 1, compared within 0.001 since
        // thirds are inexact floats; by then level02 is open.
        Assert.Equal(new[] { 0f, 1f / 3, 2f / 3, 1f }, shown, (a, b) => Math.Abs(a - b) < 0.001f);
        Assert.Equal("level02", scene);
    }

    [Fact]
    public void loadWithBarLoadsTheSceneItIsGiven()
    {
        // The save names menu, yet level03 opens, so the argument to loadWithBar takes precedence
        // over the stored target.
        save.loadSceneWithBar("menu");
        loadingBar().loadWithBar("level03");
        frames(4);
        Assert.Equal("level03", scene);
    }

    [Fact]
    public void howToPagesStepThroughTheTextsAndBackToTheMenu()
    {
        howToChecker howTo = add<howToChecker>();
        Text[] texts = Enumerable.Range(1, 5).Select(i => add<Text>("text" + i)).ToArray();
        foreach (Text text in texts.Skip(1)) text.gameObject.SetActive(false);
        (howTo.text1, howTo.text2, howTo.text3, howTo.text4, howTo.text5) = (texts[0], texts[1], texts[2], texts[3], texts[4]);
        howTo.buttonText = add<Text>();

        string[] buttonTexts = new string[4];
        for (int page = 0; page < 4; page++)
        {
            // Each nextSite moves one page on, leaving only text2 active after the first call and
            // only text5 after the fourth.
            howTo.nextSite();
            frames(1);
            Assert.Equal(new[] { page + 1 }, Enumerable.Range(0, 5).Where(i => texts[i].gameObject.activeSelf));
            buttonTexts[page] = howTo.buttonText.text;
        }
        // The label stays unset on page 2, then reads More?, Please... and Done! on pages 3 to 5;
        // a fifth call returns to menu at once, with no frame in between.
        Assert.Equal(new[] { null, "More?", "Please...", "Done!" }, buttonTexts);
        howTo.nextSite();
        Assert.Equal("menu", scene);
    }

    [Theory]
    [InlineData(3, 3)]
    [InlineData(9, 6)]
    public void levelSelectUnlocksTheIconsUpToThePlayersLevel(int playerLevel, int unlocked)
    {
        save.setPlayerLevel(playerLevel);
        save.setHighscore1(120);
        save.setHighscore6(60);
        // The icons are only named, never assigned, so the checker must find them by these names;
        // each starts disabled with an empty Image.
        Button[] icons = Enumerable.Range(1, 6).Select(i => add<Button>("btn_level0" + i)).ToArray();
        foreach (Button icon in icons)
        {
            icon.enabled = false;
            icon.gameObject.AddComponent<Image>();
        }
        levelSelectChecker select = add<levelSelectChecker>();
        Text[] texts = Enumerable.Range(1, 6).Select(i => add<Text>()).ToArray();
        (select.level01, select.level02, select.level03, select.level04, select.level05, select.level06) = (texts[0], texts[1], texts[2], texts[3], texts[4], texts[5]);
        frames(1);

        // Player level 3 enables icons 1 to 3 with sprites level01 to level03, while level 9 is
        // capped at six; locked icons keep no sprite.
        Assert.Equal(Enumerable.Range(1, unlocked).Select(i => "level0" + i), icons.Where(b => b.enabled).Select(b => b.GetComponent<Image>().sprite.name));
        Assert.All(icons.Skip(unlocked), b => Assert.Null(b.GetComponent<Image>().sprite));
        Assert.Equal(new[] { "120", "0", "0", "0", "0", "60" }, texts.Select(t => t.text));
    }

    [Fact]
    public void questBoardShowsTicksAndButtonsAndPaysTheStars()
    {
        questChecker board = add<questChecker>();
        Button[] buttons = new Button[22];
        GameObject[] ticks = new GameObject[22];
        for (int i = 1; i <= 21; i++)
        {
            buttons[i] = add<Button>("btn_q" + i);
            buttons[i].gameObject.SetActive(false);
            ticks[i] = add<SpriteRenderer>("harken" + i).gameObject;
            ticks[i].GetComponent<Renderer>().enabled = false;
            set(board, "btn_q" + i, buttons[i]);
            set(board, "harken" + i, ticks[i]);
        }
        save.setQuest1Completed();
        save.setQuest1Received();
        save.setQuest2Completed();
        save.setPlayerRubys(3);
        frames(1);

        // A received quest shows only its tick, a completed but unreceived quest only its button,
        // and quests with neither show nothing.
        Assert.True(ticks[1].GetComponent<Renderer>().enabled);
        Assert.False(buttons[1].gameObject.activeSelf);
        Assert.True(buttons[2].gameObject.activeSelf);
        Assert.Equal(new[] { 1, 2 }, Enumerable.Range(1, 21).Where(i => ticks[i].GetComponent<Renderer>().enabled || buttons[i].gameObject.activeSelf));

        // Claiming quest 2 adds 10 to the 3 rubies, marks it received, stores 10 as the star value
        // and opens getStar.
        buttons[2].onClick.Invoke();
        Assert.Equal((13, true, 10, "getStar"), (save.getPlayerRubys(), save.getQuest2Received(), save.getPlayerGotStarValue(), scene));
        // The save is written at once with 13 on its third line; carriage returns are stripped so
        // either line ending passes.
        Assert.StartsWith("\n0\n13\n", saved("savegame01.txt").Replace("\r", ""));
    }

    [Fact]
    public void starScreenShowsTheStarsAfter125FramesAndGoesBack()
    {
        save.setPlayerGotStarValue(25);
        getStarChecker stars = add<getStarChecker>();
        stars.txt_value = add<Text>();
        stars.txt_info = add<Text>();
        stars.button = add<Button>();
        foreach (Behaviour part in new Behaviour[] { stars.txt_value, stars.txt_info, stars.button }) part.gameObject.SetActive(false);
        AudioSource music = stars.gameObject.AddComponent<AudioSource>();

        // Music already plays at frame 125 while the button is hidden; frame 126 reveals all three
        // parts showing 25.
        frames(125);
        Assert.True(music.isPlaying);
        Assert.False(stars.button.gameObject.activeSelf);
        frames(1);
        Assert.True(stars.txt_value.gameObject.activeSelf && stars.txt_info.gameObject.activeSelf && stars.button.gameObject.activeSelf);
        Assert.Equal("25", stars.txt_value.text);

        stars.goBackToQuests();
        Assert.Equal((0, "gamemenu"), (save.getPlayerGotStarValue(), scene));
    }

    [Fact]
    public void upgradeFramesTurnGreenForOwnedUpgrades()
    {
        rahmenChecker frame = add<rahmenChecker>();
        GameObject[] rahmen = Enumerable.Range(1, 4).Select(i => add<SpriteRenderer>("rahmen" + i).gameObject).ToArray();
        (frame.rahmen1, frame.rahmen2, frame.rahmen3, frame.rahmen4) = (rahmen[0], rahmen[1], rahmen[2], rahmen[3]);
        (frame.rahmen1_int, frame.rahmen2_int, frame.rahmen3_int, frame.rahmen4_int) = (1, 3, 5, 8);
        string[] sprites() => rahmen.Select(r => r.GetComponent<SpriteRenderer>().sprite.name).ToArray();
        // The frames are bound to upgrades 1, 3, 5 and 8; with upgrades 2 and 3 owned, the first
        // two turn green.
        save.setUpgrade(2, true);
        save.setUpgrade(3, true);
        frames(1);
        Assert.Equal(new[] { "rahmenGrun", "rahmenGrun", "rahmen", "rahmen" }, sprites());
        // Upgrade 8 turns the fourth frame green on a later frame, so the checker re-reads the
        // save after its start.
        save.setUpgrade(8, true);
        frames(1);
        Assert.Equal("rahmenGrun", sprites()[3]);
    }

    [Fact]
    public void soundAndMusicTogglesFlipTheFlagsAndSprites()
    {
        soundChecker toggles = add<soundChecker>();
        toggles.btn_sound = add<Image>().gameObject;
        toggles.btn_music = add<Image>().gameObject;
        string[] sprites() => new[] { toggles.btn_sound, toggles.btn_music }.Select(b => b.GetComponent<Image>().sprite.name).ToArray();
        frames(1);
        Assert.Equal(new[] { "sound_on", "music_on" }, sprites());
        // Toggles act without a frame and only on their own button: sound turns back on while
        // music stays off.
        toggles.changeSound();
        Assert.Equal((false, "sound_off"), (save.getSound(), sprites()[0]));
        toggles.changeMusic();
        Assert.Equal((false, "music_off"), (save.getMusic(), sprites()[1]));
        toggles.changeSound();
        Assert.Equal(new[] { "sound_on", "music_off" }, sprites());
    }
}
