/*
 * Checks that saveTheGame writes five files that loadTheGame reads back unchanged into another
 * savepoint, that the menu's load restores them, that setAllDataToZero clears progress, and that
 * checkForQuest completes each level's quests at its thresholds. fields holds 54 accessor suffixes
 * so that call can reach each of them by reflection.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SaveTests : GameTest
{
    /// <summary>
    /// Order: Highscore1 to Highscore12, then each quest's Completed and Received flags for quests
    /// 1 to 21.
    /// </summary>
    static readonly string[] fields = Enumerable.Range(1, 12).Select(i => "Highscore" + i)
        .Concat(Enumerable.Range(1, 21).SelectMany(i => new[] { "Quest" + i + "Completed", "Quest" + i + "Received" }))
        .ToArray();

    // Gives every saved field a value of its own: highscore i is 10 * i, and every third quest flag is set.
    void fillEveryField()
    {
        save.setPlayerName("Tank");
        save.setPlayerCoins(1234);
        save.setPlayerRubys(56);
        save.setPlayerLevel(4);
        for (int i = 0; i < fields.Length; i++)
        {
            // Highscores become 10 to 120; among the quest flags, indices 12, 15, 18 and so on are
            // set, such as Quest1Completed and Quest2Received.
            if (i < 12) call(save, "set" + fields[i], 10 * (i + 1));
            else if (i % 3 == 0) call(save, "set" + fields[i]);
        }
        // Owns upgrades 1, 4 and 7.
        for (int i = 1; i <= 8; i += 3) save.setUpgrade(i, true);
    }

    object[] everyField(savepoint from)
    {
        return new object[] { from.getPlayerName(), from.getPlayerCoins(), from.getPlayerRubys(), from.getPlayerLevel() }
            .Concat(fields.Select(f => call(from, "get" + f)))
            .Concat(Enumerable.Range(1, 8).Select(i => (object)from.getUpgrade(i)))
            .ToArray();
    }

    [Fact]
    public void saveTheGameWritesFilesThatLoadTheGameReadsBackWhole()
    {
        fillEveryField();
        object[] before = everyField(save);
        save.saveTheGame();
        // The names are sorted because GetFiles gives no fixed order; any extra file in the folder
        // fails the test.
        Assert.Equal(new[] { "highscores.txt", "quests.txt", "savegame01.txt", "throphies.txt", "upgrades.txt" },
            System.IO.Directory.GetFiles(Application.persistentDataPath).Select(System.IO.Path.GetFileName).OrderBy(f => f));

        // A newly added savepoint, not the one that saved, reads the files back.
        savepoint fresh = add<savepoint>();
        fresh.loadTheGame();
        Assert.Equal(before, everyField(fresh));
    }

    [Fact]
    public void loadSavegameFromTheMenuRestoresTheGameAndOpensTheGameMenu()
    {
        fillEveryField();
        save.saveTheGame();
        // The data is zeroed first, so the asserted values must come from the files.
        save.setAllDataToZero();
        add<menu>().loadSavegame();
        Assert.Equal((1234, 56, 4, 20, true, true), (save.getPlayerCoins(), save.getPlayerRubys(), save.getPlayerLevel(), save.getHighscore2(), save.getUpgrade(4), save.getQuest2Received()));
        Assert.Equal("gamemenu", scene);
    }

    [Fact]
    public void setAllDataToZeroClearsTheProgress()
    {
        fillEveryField();
        save.setPlayerCollectedCoins(70);
        save.setAllDataToZero();
        // After a reset, level and last level are 1, not 0.
        Assert.Equal((0, 0, 0, 1, 1), (save.getPlayerCoins(), save.getPlayerCollectedCoins(), save.getPlayerRubys(), save.getPlayerLevel(), save.getLastLevel()));
        Assert.All(fields, f => Assert.Contains(call(save, "get" + f), new object[] { 0, false }));
        Assert.All(Enumerable.Range(1, 8), i => Assert.False(save.getUpgrade(i)));
    }

    [Theory]
    [InlineData(1, 60, 80)]
    [InlineData(2, 150, 175)]
    [InlineData(3, 220, 240)]
    [InlineData(4, 230, 300)]
    [InlineData(5, 400, 520)]
    [InlineData(6, 600, 680)]
    [InlineData(7, 900, 1100)]
    public void checkForQuestCompletesALevelsQuestsAtItsThresholds(int level, int first, int third)
    {
        int[] completed() => Enumerable.Range(1, 21).Where(q => (bool)call(save, "getQuest" + q + "Completed")).ToArray();
        // Level n owns quests 3n-2 to 3n. For level 2 (quests 4 to 6), 149 coins completes none,
        // 150 only quest 4, and 175 with five hearts all three.
        int quest = 3 * level - 2;
        save.setPlayerHearts(4);
        save.setPlayerCollectedCoins(first - 1);
        save.checkForQuest(level);
        Assert.Empty(completed());
        save.setPlayerCollectedCoins(first);
        save.checkForQuest(level);
        Assert.Equal(new[] { quest }, completed());
        save.setPlayerHearts(5);
        save.setPlayerCollectedCoins(third);
        save.checkForQuest(level);
        Assert.Equal(new[] { quest, quest + 1, quest + 2 }, completed());
    }
}
