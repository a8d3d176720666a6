/*
 * Keeps one player's progress in memory across scene loads, and moves it to and from five
 * line-based text files under Application.persistentDataPath. saveTheGame deletes and rewrites
 * each file in a fixed line order, and loadTheGame reads the same order back, so a field added on
 * one side must be added at the same position on the other. Level results reach the object through
 * setters. checkForQuest turns a finished level's collected coins and hearts into completed quest
 * flags, and receiveQuestReward pays rubys, marks the quest received, saves and changes scene.
 * Settings, ad counters, collected coins, hearts and the last level live only in memory and are
 * written to no file.
 */
using UnityEngine.UI;
using UnityEngine; // useful stuff.
using UnityEngine.SceneManagement; // for jump from one scene to another.
using System;
using System.IO;

/// <summary>
/// State is held in plain fields, each with its own getter and setter. The numbered families
/// (highscores 1 to 12, upgrades 1 to 8, quests 1 to 21) are separate fields rather than arrays.
/// Adding an entry therefore means adding a field, its accessors, a reset line in setAllDataToZero,
/// a write line in saveTheGame and a read line in loadTheGame at the matching position.
/// </summary>
public class savepoint : MonoBehaviour {
    // Player Data.
    private string playerName;
    /// <summary>
    /// The coin balance, stored as the second line of savegame01.txt. It grows through
    /// addCollectedCoinsToCoins or setPlayerCoins.
    /// </summary>
    private int playerCoins;
    /// <summary>
    /// Coins gathered in the current level. checkForQuest compares it with the quest goals, and
    /// addCollectedCoinsToCoins adds it to playerCoins. It is never saved, and setAllDataToZero
    /// clears it.
    /// </summary>
    private int playerCollectedCoins;
	/// <summary>
	/// Hearts left at level end, read by checkForQuest, where 5 or more completes the middle quest
	/// of each level. It is not saved, and setAllDataToZero leaves it untouched.
	/// </summary>
	private int playerHearts;
    /// <summary>
    /// Starts at 1, and setAllDataToZero sets it back to 1 rather than 0. It is saved as the fourth
    /// line of savegame01.txt.
    /// </summary>
    private int playerLevel=1;
    /// <summary>
    /// The ruby balance, saved as the third line of savegame01.txt. receiveQuestReward adds each
    /// reward's starValue to it.
    /// </summary>
    private int playerRubys;
    // Player Data.

	// After Adds.
	private int lastLevel; 
	// After Adds.

	// load with loadingbar.
	private string nextSceneToLoad; 
	// load with loadingbar.

	// Settings.
    private bool soundIsOn=true;
    /// <summary>
    /// Neither this nor soundIsOn is written by saveTheGame, so both settings return to true on
    /// every start of the game, whatever the player chose before.
    /// </summary>
    private bool musicIsOn=true;
	// Settings.

	// counter after which ad will turn up.
    private int AD_played_level;
	// how many game over till ad turn up.
    private int adCounter;

	// Highscore.
    private int highscore_1;
	/// <summary>
	/// Slots 1 to 12 map one to one, in numeric order, onto the first twelve lines of
	/// highscores.txt. The setters overwrite without comparing, so keeping only the best score is
	/// up to the caller.
	/// </summary>
	private int highscore_2;
	private int highscore_3;
	private int highscore_4;
	private int highscore_5;
	private int highscore_6;
	private int highscore_7;
	private int highscore_8;
	private int highscore_9;
	private int highscore_10;
	private int highscore_11;
	private int highscore_12;
	// Highscopre.

	// Savegame.
	private string nameOfSavegame;
    // Savegame.

	// Upgrade.
	private bool upgrade1;
	/// <summary>
	/// Upgrades are reached by number through setUpgrade and getUpgrade. They are saved as the
	/// words True or False produced by bool.ToString, which konvertStringToBool reads back.
	/// </summary>
	private bool upgrade2;
	private bool upgrade3;
	private bool upgrade4;
	private bool upgrade5;
	private bool upgrade6;
	private bool upgrade7;
	private bool upgrade8;
	// Upgrade.

	// Quests.
    private bool quest_1_completed;
    /// <summary>
    /// Each quest has two flags. Completed is set by checkForQuest when a level goal is met, and
    /// received is set by receiveQuestReward once rubys are paid. Outside setAllDataToZero and
    /// loadTheGame, both are only ever set to true.
    /// </summary>
    private bool quest_1_received;
	private bool quest_2_completed;
	private bool quest_2_received;
    private bool quest_3_completed;
	private bool quest_3_received;
	private bool quest_4_completed;
	private bool quest_4_received;
    private bool quest_5_completed;
	private bool quest_5_received;
	private bool quest_6_completed;
	private bool quest_6_received;
    private bool quest_7_completed;
	private bool quest_7_received;
	private bool quest_8_completed;
	private bool quest_8_received;
    private bool quest_9_completed;
	private bool quest_9_received;
	private bool quest_10_completed;
	private bool quest_10_received;
    private bool quest_11_completed;
	private bool quest_11_received;
	private bool quest_12_completed;
	private bool quest_12_received;
    private bool quest_13_completed;
	private bool quest_13_received;
	private bool quest_14_completed;
	private bool quest_14_received;
    private bool quest_15_completed;
	private bool quest_15_received;
	private bool quest_16_completed;
	private bool quest_16_received;
    private bool quest_17_completed;
	private bool quest_17_received;
	private bool quest_18_completed;
	private bool quest_18_received;
    private bool quest_19_completed;
	private bool quest_19_received;
	private bool quest_20_completed;
	private bool quest_20_received;
    private bool quest_21_completed;
	private bool quest_21_received;
    /// <summary>
    /// The amount of the last reward paid by receiveQuestReward. It is kept so
    /// getPlayerGotStarValue can still return it after the switch to the getStar scene. It is not
    /// saved.
    /// </summary>
    private int playerGotStarValue;
	// Quests.

    void Start() {
        // Keeps this object alive across scene loads. Without it, every SceneManager.LoadScene
        // call in this class would destroy the object together with all unsaved fields.
        DontDestroyOnLoad(gameObject);
    }


    void Update()
    {
    }

    // resets all Data to 0.
    public void setAllDataToZero()
    {
		// Only in-memory values change here; nothing reaches the files until saveTheGame runs.
		// playerName, playerHearts, the sound and music settings, the played-level ad count,
		// nameOfSavegame and nextSceneToLoad keep their values. playerLevel and lastLevel go to 1,
		// not 0.
		playerCoins=0;
		playerCollectedCoins=0;
		playerRubys=0;
		playerLevel=1;
		lastLevel=1;
		highscore_1=0;
		highscore_2=0;
		highscore_3=0;
		highscore_4=0;
		highscore_5=0;
		highscore_6=0;
		highscore_7=0;
		highscore_8=0;
		highscore_9=0;
		highscore_10=0;
		highscore_11=0;
		highscore_12=0;
		upgrade1=false;
		upgrade2=false;
		upgrade3=false;
		upgrade4=false;
		upgrade5=false;
		upgrade6=false;
		upgrade7=false;
		upgrade8=false;
        adCounter=0;
        playerGotStarValue=0;
        //resets quest data.
        quest_1_completed=false;
        quest_2_completed=false;
        quest_3_completed=false;
        quest_1_received=false;
        quest_2_received=false;
        quest_3_received=false;
        quest_4_completed=false;
        quest_5_completed=false;
        quest_6_completed=false;
        quest_4_received=false;
        quest_5_received=false;
        quest_6_received=false;
        quest_7_completed=false;
        quest_8_completed=false;
        quest_9_completed=false;
        quest_7_received=false;
        quest_8_received=false;
        quest_9_received=false;
        quest_10_completed=false;
        quest_11_completed=false;
        quest_12_completed=false;
        quest_13_completed=false;
        quest_14_completed=false;
        quest_15_completed=false;
        quest_16_completed=false;
        quest_17_completed=false;
        quest_18_completed=false;
        quest_19_completed=false;
        quest_20_completed=false;
        quest_21_completed=false;
        quest_10_received=false;
        quest_11_received=false;
        quest_12_received=false;
        quest_13_received=false;
        quest_14_received=false;
        quest_15_received=false;
        quest_16_received=false;
        quest_17_received=false;
        quest_18_received=false;
        quest_19_received=false;
        quest_20_received=false;
        quest_21_received=false;
	}

    // saves the game->5 files for save.
    public void saveTheGame()
    {
        //PLAYERDATA.
        File.Delete(Application.persistentDataPath+"/savegame01.txt");
        // The file is deleted first because the writer below opens it in append mode. Without the
        // delete, the new lines would be added after the old ones, and loadTheGame, which reads
        // from the top, would get the old values. File.Delete does not throw when the file is
        // absent, which covers the very first save.
        string path = Application.persistentDataPath + "/savegame01.txt";

		//GET DATA FOR GAME.
		StreamWriter writer = new StreamWriter(path, true);
		// The layout is name, coins, rubys and level, followed by twenty lines of "0"; loadTheGame
		// reads the first four in this order. A name containing a line break would shift every
		// later value down one line and make Int32.Parse fail on load. A null name is written as
		// an empty line and comes back as an empty string.
		writer.WriteLine(playerName);
        writer.WriteLine(playerCoins.ToString());
        writer.WriteLine(playerRubys.ToString());
        writer.WriteLine(playerLevel.ToString());
        for(int i = 1; i <= 20; i++)
        {
            writer.WriteLine("0");
        }
		// Close flushes the buffered text to disk and releases the file before the next file is
		// written.
		writer.Close ();
        //PLAYERDATA END

        //HIGHSCORES.
        File.Delete(Application.persistentDataPath+"/highscores.txt");
        // Writes the twelve scores as decimal text, followed by twenty lines of "0". On reload,
        // only the first twelve lines are parsed with Int32.Parse, so the order of these twelve
        // lines must match the reads in loadTheGame.
        writer = new StreamWriter(Application.persistentDataPath+"/highscores.txt", true);
        writer.WriteLine(highscore_1);
        writer.WriteLine(highscore_2);
        writer.WriteLine(highscore_3);
        writer.WriteLine(highscore_4);
        writer.WriteLine(highscore_5);
        writer.WriteLine(highscore_6);
        writer.WriteLine(highscore_7);
        writer.WriteLine(highscore_8);
        writer.WriteLine(highscore_9);
        writer.WriteLine(highscore_10);
        writer.WriteLine(highscore_11);
        writer.WriteLine(highscore_12);
        for(int i = 1; i <= 20; i++)
        {
            writer.WriteLine("0");
        }
        writer.Close ();
        //HIGHSCORES END.

        // UPGRADES.
        File.Delete(Application.persistentDataPath+"/upgrades.txt");
        writer = new StreamWriter(Application.persistentDataPath+"/upgrades.txt", true);
        // WriteLine(bool) writes "True" or "False", both of which konvertStringToBool maps back
        // correctly. Twenty lines of "false" follow the eight upgrade lines.
        writer.WriteLine(upgrade1);
        writer.WriteLine(upgrade2);
        writer.WriteLine(upgrade3);
        writer.WriteLine(upgrade4);
        writer.WriteLine(upgrade5);
        writer.WriteLine(upgrade6);
        writer.WriteLine(upgrade7);
        writer.WriteLine(upgrade8);
        for(int i = 1; i <= 20; i++)
        {
            writer.WriteLine("false");
        }
        writer.Close ();
        // UPGRADES END.

        // THROPHIES.
        File.Delete(Application.persistentDataPath+"/throphies.txt");
        // This file is filled with the same fixed text on every save, whatever the current state
        // of the object.
        writer = new StreamWriter(Application.persistentDataPath+"/throphies.txt", true);
        //40 trophies in game
        for(int i = 1; i <= 40; i++)
        {
            writer.WriteLine("false");
        }
        writer.Close ();
        // THROPHIES END.

        // QUESTS.
        File.Delete(Application.persistentDataPath+"/quests.txt");
        writer = new StreamWriter(Application.persistentDataPath+"/quests.txt", true);
        // Writes completed then received for each quest from 1 to 21, giving 42 alternating lines
        // read through the getters, followed by forty lines of "false". loadTheGame must read the
        // pairs back in this same alternating order.
        writer.WriteLine(this.getQuest1Completed());
        writer.WriteLine(this.getQuest1Received());
        writer.WriteLine(this.getQuest2Completed());
        writer.WriteLine(this.getQuest2Received());
        writer.WriteLine(this.getQuest3Completed());
        writer.WriteLine(this.getQuest3Received());
        writer.WriteLine(this.getQuest4Completed());
        writer.WriteLine(this.getQuest4Received());
        writer.WriteLine(this.getQuest5Completed());
        writer.WriteLine(this.getQuest5Received());
        writer.WriteLine(this.getQuest6Completed());
        writer.WriteLine(this.getQuest6Received());
        writer.WriteLine(this.getQuest7Completed());
        writer.WriteLine(this.getQuest7Received());
        writer.WriteLine(this.getQuest8Completed());
        writer.WriteLine(this.getQuest8Received());
        writer.WriteLine(this.getQuest9Completed());
        writer.WriteLine(this.getQuest9Received());
        writer.WriteLine(this.getQuest10Completed());
        writer.WriteLine(this.getQuest10Received());
        writer.WriteLine(this.getQuest11Completed());
        writer.WriteLine(this.getQuest11Received());
        writer.WriteLine(this.getQuest12Completed());
        writer.WriteLine(this.getQuest12Received());
        writer.WriteLine(this.getQuest13Completed());
        writer.WriteLine(this.getQuest13Received());
        writer.WriteLine(this.getQuest14Completed());
        writer.WriteLine(this.getQuest14Received());
        writer.WriteLine(this.getQuest15Completed());
        writer.WriteLine(this.getQuest15Received());
        writer.WriteLine(this.getQuest16Completed());
        writer.WriteLine(this.getQuest16Received());
        writer.WriteLine(this.getQuest17Completed());
        writer.WriteLine(this.getQuest17Received());
        writer.WriteLine(this.getQuest18Completed());
        writer.WriteLine(this.getQuest18Received());
        writer.WriteLine(this.getQuest19Completed());
        writer.WriteLine(this.getQuest19Received());
        writer.WriteLine(this.getQuest20Completed());
        writer.WriteLine(this.getQuest20Received());
        writer.WriteLine(this.getQuest21Completed());
        writer.WriteLine(this.getQuest21Received());
        for(int i = 1; i <= 40; i++)
        {
            writer.WriteLine("false");
        }
        writer.Close ();
        // QUESTS END.
    }

    /// <summary>
    /// Requires saveTheGame to have run at least once, since a missing file makes the StreamReader
    /// constructor throw. A missing or non-numeric line makes Int32.Parse throw. Upgrade and quest
    /// lines never throw: missing lines come back as null and turn into false. The scene changes to
    /// gamemenu only after every read succeeds.
    /// </summary>
    public void loadTheGame()
	{
	    // Records the slot name for getNameOfSavegame. The paths below are fixed strings and do
	    // not read this field.
	    nameOfSavegame="savegame01";

        // PLAYERDATA.
        string path = Application.persistentDataPath+"/savegame01.txt";

        // Opened outside the try, so a missing savegame01.txt throws before the finally block is
        // set up.
        StreamReader reader = new StreamReader(path);
        try
        {
            playerName = reader.ReadLine();
            // ReadLine returns null at the end of the file, which makes Int32.Parse throw
            // ArgumentNullException; an empty or non-numeric line makes it throw FormatException.
            // Either one aborts the load after the fields read so far have already been
            // overwritten. For example, playerName may already hold the new value while the coins
            // still hold the old one.
            playerCoins = Int32.Parse(reader.ReadLine());
            playerRubys = Int32.Parse(reader.ReadLine());
            playerLevel=Int32.Parse(reader.ReadLine());
            reader.Close ();
            // PLAYERDATA END.

            // HIGHSCORES.
            reader = new StreamReader(Application.persistentDataPath+"/highscores.txt");
            highscore_1 = Int32.Parse(reader.ReadLine());
            highscore_2 = Int32.Parse(reader.ReadLine());
            highscore_3 = Int32.Parse(reader.ReadLine());
            highscore_4 = Int32.Parse(reader.ReadLine());
            highscore_5 = Int32.Parse(reader.ReadLine());
            highscore_6 = Int32.Parse(reader.ReadLine());
            highscore_7 = Int32.Parse(reader.ReadLine());
            highscore_8 = Int32.Parse(reader.ReadLine());
            highscore_9 = Int32.Parse(reader.ReadLine());
            highscore_10 = Int32.Parse(reader.ReadLine());
            highscore_11 = Int32.Parse(reader.ReadLine());
            highscore_12 = Int32.Parse(reader.ReadLine());
        }
        finally
        {
            reader.Close (); // also when a line does not parse, so that no file stays open
        }
        // HIGHSCORES END.

        // UPGRADES.
        reader = new StreamReader(Application.persistentDataPath+"/upgrades.txt");
        // Missing or unknown lines yield false, so a shorter file loads without error and simply
        // leaves the later upgrades off. For example, "False" or null gives false, while "True"
        // gives true.
        upgrade1 = konvertStringToBool(reader.ReadLine());
        upgrade2 = konvertStringToBool(reader.ReadLine());
        upgrade3 = konvertStringToBool(reader.ReadLine());
        upgrade4 = konvertStringToBool(reader.ReadLine());
        upgrade5 = konvertStringToBool(reader.ReadLine());
        upgrade6 = konvertStringToBool(reader.ReadLine());
        upgrade7 = konvertStringToBool(reader.ReadLine());
        upgrade8 = konvertStringToBool(reader.ReadLine());
        reader.Close ();
        // UPGRADES END.

        // QUESTS.
        reader = new StreamReader(Application.persistentDataPath+"/quests.txt");
        // The reading order must match the alternating completed/received pairs written by
        // saveTheGame. Swapping two lines here would silently swap the flags, since every stored
        // word is valid input for konvertStringToBool.
        quest_1_completed = konvertStringToBool(reader.ReadLine());
        quest_1_received = konvertStringToBool(reader.ReadLine());
        quest_2_completed = konvertStringToBool(reader.ReadLine());
        quest_2_received = konvertStringToBool(reader.ReadLine());
       quest_3_completed = konvertStringToBool(reader.ReadLine());
        quest_3_received = konvertStringToBool(reader.ReadLine());
        quest_4_completed = konvertStringToBool(reader.ReadLine());
        quest_4_received = konvertStringToBool(reader.ReadLine());
        quest_5_completed = konvertStringToBool(reader.ReadLine());
        quest_5_received = konvertStringToBool(reader.ReadLine());
        quest_6_completed = konvertStringToBool(reader.ReadLine());
        quest_6_received = konvertStringToBool(reader.ReadLine());
        quest_7_completed = konvertStringToBool(reader.ReadLine());
        quest_7_received = konvertStringToBool(reader.ReadLine());
        quest_8_completed = konvertStringToBool(reader.ReadLine());
        quest_8_received = konvertStringToBool(reader.ReadLine());
        quest_9_completed = konvertStringToBool(reader.ReadLine());
        quest_9_received = konvertStringToBool(reader.ReadLine());
        quest_10_completed = konvertStringToBool(reader.ReadLine());
        quest_10_received = konvertStringToBool(reader.ReadLine());
        quest_11_completed = konvertStringToBool(reader.ReadLine());
        quest_11_received = konvertStringToBool(reader.ReadLine());
        quest_12_completed = konvertStringToBool(reader.ReadLine());
        quest_12_received = konvertStringToBool(reader.ReadLine());
        quest_13_completed = konvertStringToBool(reader.ReadLine());
        quest_13_received = konvertStringToBool(reader.ReadLine());
        quest_14_completed = konvertStringToBool(reader.ReadLine());
        quest_14_received = konvertStringToBool(reader.ReadLine());
        quest_15_completed = konvertStringToBool(reader.ReadLine());
        quest_15_received = konvertStringToBool(reader.ReadLine());
        quest_16_completed = konvertStringToBool(reader.ReadLine());
        quest_16_received = konvertStringToBool(reader.ReadLine());
        quest_17_completed = konvertStringToBool(reader.ReadLine());
        quest_17_received = konvertStringToBool(reader.ReadLine());
        quest_18_completed = konvertStringToBool(reader.ReadLine());
        quest_18_received = konvertStringToBool(reader.ReadLine());
        quest_19_completed = konvertStringToBool(reader.ReadLine());
        quest_19_received = konvertStringToBool(reader.ReadLine());
        quest_20_completed = konvertStringToBool(reader.ReadLine());
        quest_20_received = konvertStringToBool(reader.ReadLine());
        quest_21_completed = konvertStringToBool(reader.ReadLine());
        quest_21_received = konvertStringToBool(reader.ReadLine());
        reader.Close ();
        // QUESTS END.

        // at end load gamemenu.
        SceneManager.LoadScene("gamemenu");
    }

    //helper function string to bool.
    public bool konvertStringToBool(string s)
	{
		// Only an exact match counts: "True" and "true" give true, while "TRUE", " true", null and
		// every other string give false. The method therefore never throws, whatever the file
		// contains.
		if(s == "True" || s == "true")
		{
			return true;		
		}
        return false;
	}

    // funciton to load next levels with loading bar.
    public void loadSceneWithBar(string name)
    {
        // The target name is stored in this surviving object before the scene change, so
        // getNextSceneToLoad still returns it once the loadingBar scene is active.
        nextSceneToLoad = name;
        SceneManager.LoadScene("loadingBar");
    }

    //checks for quests after level fineshed with game over.
    public void checkForQuest(int levelNumber)
    {
        // Level n owns quests 3n-2 to 3n: a lower coin goal, five or more hearts, and a higher
        // coin goal. For example, level 2 finished with 160 collected coins and 5 hearts completes
        // quests 4 and 5 but not 6, which needs 175. The checks are independent, flags only ever
        // go to true, and levels outside 1 to 7 change nothing. playerCollectedCoins and
        // playerHearts must be set for the finished level before this call.
        if(levelNumber == 1)
        {
            if(playerCollectedCoins >= 60)
            {
                this.setQuest1Completed();
            }
            if(playerHearts >= 5)
            {
                this.setQuest2Completed();
            }
            if(playerCollectedCoins >= 80)
            {
                this.setQuest3Completed();
            }
        }
        if(levelNumber == 2)
        {
            if(playerCollectedCoins >= 150)
            {
                this.setQuest4Completed();
            }
            if(playerHearts >= 5)
            {
                this.setQuest5Completed();
            }
            if(playerCollectedCoins >= 175)
            {
                this.setQuest6Completed();
            }
        }
        if(levelNumber == 3)
        {
            if(playerCollectedCoins >= 220)
            {
                this.setQuest7Completed();
            }
            if(playerHearts >= 5)
            {
                this.setQuest8Completed();
            }
            if(playerCollectedCoins >= 240)
            {
                this.setQuest9Completed();
            }
        }
        if(levelNumber == 4)
        {
            if(playerCollectedCoins >= 230)
            {
                this.setQuest10Completed();
            }
            if(playerHearts >= 5)
            {
                this.setQuest11Completed();
            }
            if(playerCollectedCoins >= 300)
            {
                this.setQuest12Completed();
            }
        }
        if(levelNumber == 5)
        {
            if(playerCollectedCoins >= 400)
            {
                this.setQuest13Completed();
            }
            if(playerHearts >= 5)
            {
                this.setQuest14Completed();
            }
            if(playerCollectedCoins >= 520)
            {
                this.setQuest15Completed();
            }
        }
        if(levelNumber == 6)
        {
            if(playerCollectedCoins >= 600)
            {
                this.setQuest16Completed();
            }
            if(playerHearts >= 5)
            {
                this.setQuest17Completed();
            }
            if(playerCollectedCoins >= 680)
            {
                this.setQuest18Completed();
            }
        }
        if(levelNumber == 7)
        {
            if(playerCollectedCoins >= 900)
            {
                this.setQuest19Completed();
            }
            if(playerHearts >= 5)
            {
                this.setQuest20Completed();
            }
            if(playerCollectedCoins >= 1100)
            {
                this.setQuest21Completed();
            }
        }
    }

    //function called in questChecker.cs to set quest received. -> means the player alreday got his reward.
    public void receiveQuestReward(int questNumber, int starValue)
    {
        // Pays starValue on every call without checking the completed or received flags, so the
        // caller must check them to avoid paying twice. For example, 10 rubys with quest 5 and
        // starValue 3 gives 13 rubys and sets quest_5_received to true. A number outside 1 to 21
        // changes no ruby count or flag, but the star value, save and scene switch below still
        // happen.
        if(questNumber == 1)
        {
            this.setPlayerRubys(this.getPlayerRubys()+starValue);
            this.setQuest1Received();
        }
        if(questNumber == 2)
        {
            this.setPlayerRubys(this.getPlayerRubys()+starValue);
            this.setQuest2Received();
        }
        if(questNumber == 3)
        {
            this.setPlayerRubys(this.getPlayerRubys()+starValue);
            this.setQuest3Received();
        }
        if(questNumber == 4)
        {
            this.setPlayerRubys(this.getPlayerRubys()+starValue);
            this.setQuest4Received();
        }
        if(questNumber == 5)
        {
            this.setPlayerRubys(this.getPlayerRubys()+starValue);
            this.setQuest5Received();
        }
        if(questNumber == 6)
        {
            this.setPlayerRubys(this.getPlayerRubys()+starValue);
            this.setQuest6Received();
        }
        if(questNumber == 7)
        {
            this.setPlayerRubys(this.getPlayerRubys()+starValue);
            this.setQuest7Received();
        }
        if(questNumber == 8)
        {
            this.setPlayerRubys(this.getPlayerRubys()+starValue);
            this.setQuest8Received();
        }
        if(questNumber == 9)
        {
            this.setPlayerRubys(this.getPlayerRubys()+starValue);
            this.setQuest9Received();
        }
        if(questNumber == 10)
        {
            this.setPlayerRubys(this.getPlayerRubys()+starValue);
            this.setQuest10Received();
        }
        if(questNumber == 11)
        {
            this.setPlayerRubys(this.getPlayerRubys()+starValue);
            this.setQuest11Received();
        }
        if(questNumber == 12)
        {
            this.setPlayerRubys(this.getPlayerRubys()+starValue);
            this.setQuest12Received();
        }
        if(questNumber == 13)
        {
            this.setPlayerRubys(this.getPlayerRubys()+starValue);
            this.setQuest13Received();
        }
        if(questNumber == 14)
        {
            this.setPlayerRubys(this.getPlayerRubys()+starValue);
            this.setQuest14Received();
        }
        if(questNumber == 15)
        {
            this.setPlayerRubys(this.getPlayerRubys()+starValue);
            this.setQuest15Received();
        }
        if(questNumber == 16)
        {
            this.setPlayerRubys(this.getPlayerRubys()+starValue);
            this.setQuest16Received();
        }
        if(questNumber == 17)
        {
            this.setPlayerRubys(this.getPlayerRubys()+starValue);
            this.setQuest17Received();
        }
        if(questNumber == 18)
        {
            this.setPlayerRubys(this.getPlayerRubys()+starValue);
            this.setQuest18Received();
        }
        if(questNumber == 19)
        {
            this.setPlayerRubys(this.getPlayerRubys()+starValue);
            this.setQuest19Received();
        }
        if(questNumber == 20)
        {
            this.setPlayerRubys(this.getPlayerRubys()+starValue);
            this.setQuest20Received();
        }
        if(questNumber == 21)
        {
            this.setPlayerRubys(this.getPlayerRubys()+starValue);
            this.setQuest21Received();
        }
        // Stored on this object so the reward amount survives the change to the getStar scene.
        this.setPlayerGotStarValue(starValue);
        // Saving before LoadScene writes the paid rubys and the received flag to disk, so they
        // persist whether or not the next scene saves.
        saveTheGame();
        SceneManager.LoadScene("getStar");
    }

    // Set Functions.
    // SetFunction for upgrades. -> upgrades are upgraded here.
    public void setUpgrade(int which, bool b) {
        // Numbers outside 1 to 8 are ignored without error. The change stays in memory until
        // saveTheGame runs.
        if(which == 1)
            upgrade1 = b; // set boolean true/false
        else if(which == 2)
            upgrade2 = b; // set boolean true/false
        else if(which == 3)
            upgrade3 = b; // set boolean true/false
        else if(which == 4)
            upgrade4 = b; // set boolean true/false
        else if(which == 5)
            upgrade5 = b; // set boolean true/false
        else if(which == 6)
            upgrade6 = b; // set boolean true/false
        else if(which == 7)
            upgrade7 = b; // set boolean true/false
        else if(which == 8)
            upgrade8 = b; // set boolean true/false
    }

    public void setSound(bool b)
    {
        soundIsOn=b;
    }

    public void setMusic(bool b)
    {
        musicIsOn=b;
    }

    /// <summary>
    /// Overwrites the game-over ad counter. setAllDataToZero clears it and no file keeps it, so it
    /// starts at 0 on each run.
    /// </summary>
    public void setAdCounter(int v)
    {
        adCounter=v;
    }

    //quests.
    public void setQuest1Received()
    {
        // Received setters only ever set true. A flag is cleared only by setAllDataToZero or by
        // loadTheGame reading a line that is not "True" or "true".
        quest_1_received=true;
    }
    public void setQuest2Received()
    {
        quest_2_received=true;
    }
    public void setQuest3Received()
    {
        quest_3_received=true;
    }
    public void setQuest4Received()
    {
        quest_4_received=true;
    }
    public void setQuest5Received()
    {
        quest_5_received=true;
    }
    public void setQuest6Received()
    {
        quest_6_received=true;
    }
    public void setQuest7Received()
    {
        quest_7_received=true;
    }
    public void setQuest8Received()
    {
        quest_8_received=true;
    }
    public void setQuest9Received()
    {
        quest_9_received=true;
    }
    public void setQuest10Received()
    {
        quest_10_received=true;
    }
    public void setQuest11Received()
    {
        quest_11_received=true;
    }
    public void setQuest12Received()
    {
        quest_12_received=true;
    }
    public void setQuest13Received()
    {
        quest_13_received=true;
    }
    public void setQuest14Received()
    {
        quest_14_received=true;
    }
    public void setQuest15Received()
    {
        quest_15_received=true;
    }
    public void setQuest16Received()
    {
        quest_16_received=true;
    }
    public void setQuest17Received()
    {
        quest_17_received=true;
    }
    public void setQuest18Received()
    {
        quest_18_received=true;
    }
    public void setQuest19Received()
    {
        quest_19_received=true;
    }
    public void setQuest20Received()
    {
        quest_20_received=true;
    }
    public void setQuest21Received()
    {
        quest_21_received=true;
    }
    public void setQuest1Completed()
    {
        // Called by checkForQuest. Like the received setters, these only turn flags on, so a later
        // worse result never undoes a completed quest.
        quest_1_completed=true;
    }
    public void setQuest2Completed()
    {
        quest_2_completed=true;
    }
    public void setQuest3Completed()
    {
        quest_3_completed=true;
    }
    public void setQuest4Completed()
    {
        quest_4_completed=true;
    }
    public void setQuest5Completed()
    {
        quest_5_completed=true;
    }
    public void setQuest6Completed()
    {
        quest_6_completed=true;
    }
    public void setQuest7Completed()
    {
        quest_7_completed=true;
    }
    public void setQuest8Completed()
    {
        quest_8_completed=true;
    }
    public void setQuest9Completed()
    {
        quest_9_completed=true;
    }
    public void setQuest10Completed()
    {
        quest_10_completed=true;
    }
    public void setQuest11Completed()
    {
        quest_11_completed=true;
    }
    public void setQuest12Completed()
    {
        quest_12_completed=true;
    }
    public void setQuest13Completed()
    {
        quest_13_completed=true;
    }
    public void setQuest14Completed()
    {
        quest_14_completed=true;
    }
    public void setQuest15Completed()
    {
        quest_15_completed=true;
    }
    public void setQuest16Completed()
    {
        quest_16_completed=true;
    }
    public void setQuest17Completed()
    {
        quest_17_completed=true;
    }
    public void setQuest18Completed()
    {
        quest_18_completed=true;
    }
    public void setQuest19Completed()
    {
        quest_19_completed=true;
    }
    public void setQuest20Completed()
    {
        quest_20_completed=true;
    }
    public void setQuest21Completed()
    {
        quest_21_completed=true;
    }

    public void setHighscore1(int v)
	{
		highscore_1 = v;
	}

	public void setHighscore2(int v)
	{
		highscore_2 = v;
	}
	public void setHighscore3(int v)
	{
		highscore_3 = v;
	}
	public void setHighscore4(int v)
	{
		highscore_4 = v;
	}
	public void setHighscore5(int v)
	{
		highscore_5 = v;
	}
	public void setHighscore6(int v)
	{
		highscore_6 = v;
	}
	public void setHighscore7(int v)
	{
		highscore_7 = v;
	}
	public void setHighscore8(int v)
	{
		highscore_8 = v;
	}
	public void setHighscore9(int v)
	{
		highscore_9 = v;
	}
	public void setHighscore10(int v)
	{
		highscore_10 = v;
	}
	public void setHighscore11(int v)
	{
		highscore_11 = v;
	}
	public void setHighscore12(int v)
	{
		highscore_12 = v;
	}
	/// <summary>
	/// Stores the target name without switching scenes, whereas loadSceneWithBar also loads the
	/// loadingBar scene.
	/// </summary>
	public void setNextSceneToLoad(string s)
	{
		nextSceneToLoad = s;
	}

	public void setPlayerRubys(int v)
	{
		// receiveQuestReward adds rubys through this setter. The value is not clamped, so a
		// negative amount is stored and saved as given.
		playerRubys = v;
	}

	public void setPlayerLevel(int v)
	{
		playerLevel = v;
	}

	public void setPlayerName(string s)
	{
		playerName = s;
	}

	public void setPlayerCollectedCoins(int v)
	{
		playerCollectedCoins = v;
	}

	public void setPlayerCoins(int v)
	{
		playerCoins = v;
	}

	public void setLastLevel(int v)
	{
		lastLevel = v;
	}

	public void setPlayerGotStarValue(int v)
	{
		playerGotStarValue = v;
	}

	public void setPlayerHearts(int v)
	{
		playerHearts = v;
	}

	public void setNameOfSavegame(string s)
	{
		nameOfSavegame = s;
	}

	public void addCollectedCoinsToCoins()
	{
		// Adds the collected coins without clearing playerCollectedCoins, so a second call adds
		// the same level's coins again. For example, 100 coins and 35 collected give 135, and a
		// second call gives 170. Past int.MaxValue the sum wraps around under C#'s default
		// unchecked arithmetic.
		playerCoins = playerCoins + playerCollectedCoins;
	}
    // Set Functions END.

    // Get Functions.
    // get functions for upgrades
    public bool getUpgrade(int which)
    {
        // Any number outside 1 to 8 returns false, matching setUpgrade, which ignores such
        // numbers.
        if(which == 1)
            return upgrade1; // return boolean true/false
        else if(which == 2)
            return upgrade2; // return boolean true/false
        else if(which == 3)
            return upgrade3; // return boolean true/false
        else if(which == 4)
            return upgrade4; // return boolean true/false
        else if(which == 5)
            return upgrade5; // return boolean true/false
        else if(which == 6)
            return upgrade6; // return boolean true/false
        else if(which == 7)
            return upgrade7; // return boolean true/false
        else if(which == 8)
            return upgrade8; // return boolean true/false
        else
            return false; // return boolean true/false
    }

    public bool getSound()
    {
        return soundIsOn;
    }

    public bool getMusic()
    {
        return musicIsOn;
    }

    public int getAdCounter()
    {
        return adCounter;
    }

    public int getHighscore1()
	{
		return highscore_1;
	}

	public int getHighscore2()
	{
		return highscore_2;
	}

	public int getHighscore3()
	{
		return highscore_3;
	}

	public int getHighscore4()
	{
		return highscore_4;
	}

	public int getHighscore5()
	{
		return highscore_5;
	}

	public int getHighscore6()
	{
		return highscore_6;
	}

	public int getHighscore7()
	{
		return highscore_7;
	}

	public int getHighscore8()
	{
		return highscore_8;
	}

	public int getHighscore9()
	{
		return highscore_9;
	}

	public int getHighscore10()
	{
		return highscore_10;
	}

	public int getHighscore11()
	{
		return highscore_11;
	}

	public int getHighscore12()
	{
		return highscore_12;
	}

    // quest functions.
    public bool getQuest1Completed()
    {
        // saveTheGame reads the quest flags through these getters rather than the fields, so
        // changing what a getter returns also changes what gets written to quests.txt.
        return quest_1_completed;
    }

    public bool getQuest2Completed()
    {
        return quest_2_completed;
    }

    public bool getQuest3Completed()
    {
        return quest_3_completed;
    }
    public bool getQuest4Completed()
    {
        return quest_4_completed;
    }
     public bool getQuest5Completed()
    {
        return quest_5_completed;
    }
     public bool getQuest6Completed()
    {
        return quest_6_completed;
    }
     public bool getQuest7Completed()
    {
        return quest_7_completed;
    }
     public bool getQuest8Completed()
    {
        return quest_8_completed;
    }
     public bool getQuest9Completed()
    {
        return quest_9_completed;
    }
     public bool getQuest10Completed()
    {
        return quest_10_completed;
    }
     public bool getQuest11Completed()
    {
        return quest_11_completed;
    }
     public bool getQuest12Completed()
    {
        return quest_12_completed;
    }
     public bool getQuest13Completed()
    {
        return quest_13_completed;
    }
     public bool getQuest14Completed()
    {
        return quest_14_completed;
    }
     public bool getQuest15Completed()
    {
        return quest_15_completed;
    }
     public bool getQuest16Completed()
    {
        return quest_16_completed;
    }
     public bool getQuest17Completed()
    {
        return quest_17_completed;
    }
     public bool getQuest18Completed()
    {
        return quest_18_completed;
    }
     public bool getQuest19Completed()
    {
        return quest_19_completed;
    }
     public bool getQuest20Completed()
    {
        return quest_20_completed;
    }
     public bool getQuest21Completed()
    {
        return quest_21_completed;
    }

    public bool getQuest1Received()
    {
        return quest_1_received;
    }
    public bool getQuest2Received()
    {
        return quest_2_received;
    }
    public bool getQuest3Received()
    {
        return quest_3_received;
    }
    public bool getQuest4Received()
    {
        return quest_4_received;
    }
    public bool getQuest5Received()
    {
        return quest_5_received;
    }
    public bool getQuest6Received()
    {
        return quest_6_received;
    }
    public bool getQuest7Received()
    {
        return quest_7_received;
    }
    public bool getQuest8Received()
    {
        return quest_8_received;
    }
    public bool getQuest9Received()
    {
        return quest_9_received;
    }
    public bool getQuest10Received()
    {
        return quest_10_received;
    }
    public bool getQuest11Received()
    {
        return quest_11_received;
    }
    public bool getQuest12Received()
    {
        return quest_12_received;
    }
    public bool getQuest13Received()
    {
        return quest_13_received;
    }
    public bool getQuest14Received()
    {
        return quest_14_received;
    }
    public bool getQuest15Received()
    {
        return quest_15_received;
    }
    public bool getQuest16Received()
    {
        return quest_16_received;
    }
    public bool getQuest17Received()
    {
        return quest_17_received;
    }
    public bool getQuest18Received()
    {
        return quest_18_received;
    }
    public bool getQuest19Received()
    {
        return quest_19_received;
    }
    public bool getQuest20Received()
    {
        return quest_20_received;
    }
    public bool getQuest21Received()
    {
        return quest_21_received;
    }

    /// <summary>
    /// Returns null until loadSceneWithBar or setNextSceneToLoad has run, since no file restores
    /// this value.
    /// </summary>
    public string getNextSceneToLoad()
    {
        return nextSceneToLoad;
    }

    public int getPlayerRubys()
    {
        return playerRubys;
    }

    public int getPlayerLevel()
    {
        return playerLevel;
    }

    public string getPlayerName()
    {
        // Null before any load or setPlayerName. After loadTheGame, an empty first line of
        // savegame01.txt gives an empty string, and a missing one gives null.
        return playerName;
    }

    public int getPlayerGotStarValue()
    {
        return playerGotStarValue;
    }

    public string getNameOfSavegame()
    {
        // Null until loadTheGame or setNameOfSavegame runs, since the value itself is never
        // written to a file.
        return nameOfSavegame;
    }

    public int getPlayerHearts()
    {
        return playerHearts;
    }

    public int getPlayerCollectedCoins()
    {
        return playerCollectedCoins;
    }

    public int getPlayerCoins()
    {
        return playerCoins;
    }

    public int getLastLevel()
    {
        // Returns 0 before any set and 1 after setAllDataToZero. loadTheGame does not restore it.
        return lastLevel;
    }

    public void increasePlayedLevel()
    {
        // Counts played levels for the ad rule. It starts at 0 on each run, is not saved, and
        // setAllDataToZero leaves it alone; only resetPlayedLevel clears it.
        AD_played_level++;
    }

    public void resetPlayedLevel()
    {
        AD_played_level = 0;
    }

    public int getPlayedLevel()
    {
        return AD_played_level;
    }
    // GET Functions END.
}
