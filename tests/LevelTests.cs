/*
 * Checks level 2's scripts frame by frame: the intro delay and scrolling, steering, pickups and
 * the animated coin count, hearts and their upgrades, invincibility, shooting, the win zone and
 * the boss. The constructor loads level02 and wires the objects. Tests that set the savepoint's
 * upgrades or values do so before their first frame, which runs Start on every script. Contacts go
 * through Host.Collide, which calls the scripts at once, so a scene change it causes shows without
 * a frame. Effects that scripts apply in Update appear only after the next frames call.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// Level 2 as its scene holds it: the tank, the level (a coin is worth 10, a banknote 50), the coins
// text and the heart icons. The first frame starts them.
public class LevelTests : GameTest
{
    readonly player tank;
    readonly level stage;

    public LevelTests()
    {
        // Loaded before anything is added: LoadScene removes each object not kept, so objects made
        // earlier would vanish. The savepoint from the base constructor keeps itself across
        // scenes.
        SceneManager.LoadScene("level02");
        tank = solid("player").AddComponent<player>();
        tank.source = tank.GetComponent<AudioSource>();
        tank.text_coins = add<Text>("coins");
        stage = add<level>("level");
        (stage.pl, stage.levelNumber, stage.value_coin, stage.value_geldscheine) = (tank, 2, 10, 50);
        tank.levelstage = stage;
        for (int i = 1; i <= 8; i++) add<SpriteRenderer>("herz_voll (" + i + ")");
        for (int i = 6; i <= 8; i++) add<SpriteRenderer>("herz_leer (" + i + ")");
    }

    /// <summary>
    /// Counts enabled full-heart renderers among the eight icons. Find returns only active objects,
    /// so a removed icon would make this throw.
    /// </summary>
    int hearts()
    {
        return Enumerable.Range(1, 8).Count(i => GameObject.Find("herz_voll (" + i + ")").GetComponent<Renderer>().enabled);
    }

    [Fact]
    public void levelStartsAfterItsIntroThenScrollsAndSizesTheCamera()
    {
        // The 40 collected coins are expected back at 0 after the first frame, with the last level
        // and the player level both set to 2.
        save.setPlayerCollectedCoins(40);
        levelAnimationScript intro = add<levelAnimationScript>("intro");
        (intro.pl, intro.framesToDie) = (tank, 30);
        scroll view = add<scroll>("view");
        view.pl = tank;
        Camera camera = add<Camera>();
        camera.gameObject.AddComponent<testCam>();

        frames(1);
        Assert.Equal((0, 2, 2), (save.getPlayerCollectedCoins(), save.getLastLevel(), save.getPlayerLevel()));
        // The camera size for the 1080x1920 screen that GameTest sets.
        Assert.Equal(4.80f, camera.orthographicSize, 0.01f);
        // With framesToDie 30, the level stays unstarted and the view still through frames 1 to
        // 30. The level starts on the 31st frame, when the intro object is gone.
        frames(29);
        Assert.False(tank.isLevelStarted());
        Assert.Equal(0f, view.transform.position.y);
        frames(1);
        Assert.True(tank.isLevelStarted());
        Assert.Null(GameObject.Find("intro"));
        float y = view.transform.position.y;
        frames(1);
        // From then on, each frame raises the view by the tank's speed.
        Assert.Equal(y + tank.getSpeed(), view.transform.position.y, 0.0001f);
    }

    [Fact]
    public void levelKeepsAHigherPlayerLevel()
    {
        // A player level above 2 is kept rather than lowered to the level number.
        save.setPlayerLevel(5);
        frames(1);
        Assert.Equal((2, 5), (save.getLastLevel(), save.getPlayerLevel()));
    }

    [Fact]
    public void mouseSteersTheTankWithinTheRoad()
    {
        // Mouse y stays at 500 and only x matters. 680 maps to 680 * 10 / 1920 - 2.55 ≈ 0.99,
        // while 0 and 1080, which would give -2.55 and about 3.07, are held at the road's edges of
        // ±2.15.
        float[] xs = new[] { 0f, 680f, 1080f }.Select(mouse =>
        {
            Input.mousePosition = new Vector3(mouse, 500f);
            frames(1);
            return tank.getX();
        }).ToArray();
        Assert.Equal(new[] { -2.15f, 0.99f, 2.15f }, xs, (a, b) => System.Math.Abs(a - b) < 0.01f);
    }

    [Fact]
    public void pickupsAddTheLevelsValuesAndDisappear()
    {
        frames(1);
        GameObject coin = solid("coin", "coin"), note = solid("note", "geldschein");
        Host.Collide(tank.gameObject, coin);
        Host.Collide(tank.gameObject, note);
        // The same coin a second time adds nothing, so the total is 10 + 50 = 60, reached after
        // the count-up frames.
        Host.Collide(tank.gameObject, coin);
        frames(60);
        Assert.Equal("60", tank.text_coins.text);
        Assert.True(coin.GetComponent<AudioSource>().isPlaying && note.GetComponent<AudioSource>().isPlaying);
        Assert.Null(GameObject.Find("coin") ?? GameObject.Find("note"));

        // With sound off, a pickup's AudioSource is not played.
        save.setSound(false);
        GameObject quiet = solid("coin", "coin");
        Host.Collide(tank.gameObject, quiet);
        Assert.False(quiet.GetComponent<AudioSource>().isPlaying);

        float speed = tank.getSpeed();
        Host.Collide(tank.gameObject, solid("booster", "booster"));
        Assert.Equal(speed + 0.1f, tank.getSpeed(), 0.0001f);
        // Two negative boosters after one booster leave the speed 0.1 below where it began, so
        // each booster changes it by 0.1.
        Host.Collide(tank.gameObject, solid("slow", "boosterNegativ"));
        Host.Collide(tank.gameObject, solid("slow", "boosterNegativ"));
        Assert.Equal(speed - 0.1f, tank.getSpeed(), 0.0001f);
    }

    [Fact]
    public void coinsCountUpByFiveTwoThenOne()
    {
        frames(1);
        Host.Collide(tank.gameObject, solid("note", "geldschein"));
        Host.Collide(tank.gameObject, solid("coin", "coin"));
        // Counts up in three steps of 5 to 15, then eighteen steps of 2 to 51 on the 22nd frame,
        // then ones to 60 on the 31st frame, where it stays.
        string[] shown = Enumerable.Range(0, 32).Select(_ => { frames(1); return tank.text_coins.text; }).ToArray();
        Assert.Equal(new[] { "0", "5", "10", "15", "17" }, shown.Take(5));
        Assert.Equal(new[] { "47", "49", "51", "52" }, shown.Skip(19).Take(4));
        Assert.Equal(new[] { "59", "60", "60" }, shown.Skip(29));
    }

    [Fact]
    public void enemyCostsAHeartAndFlashesTheRedBox()
    {
        // The red box starts hidden and refers to the tank.
        redbox box = add<redbox>();
        box.gameObject.AddComponent<SpriteRenderer>().enabled = false;
        box.pl = tank;
        frames(1);
        Host.Collide(tank.gameObject, solid("enemy", "enemy"));
        // One hit takes the 5 starting hearts to 4. The box shows for three frames and hides on
        // the fourth, when the damage flag is clear again.
        frames(1);
        Assert.Equal(4, hearts());
        Assert.True(box.GetComponent<Renderer>().enabled);
        frames(2);
        Assert.True(box.GetComponent<Renderer>().enabled);
        frames(1);
        Assert.False(box.GetComponent<Renderer>().enabled);
        Assert.False(tank.playerGotDamage());
    }

    [Fact]
    public void heartsNeverPassTheMaximum()
    {
        frames(1);
        Host.Collide(tank.gameObject, solid("enemy", "enemy"));
        // One hit and two hearts picked up end at 5, not 6: without an upgrade, the cap is five
        // hearts.
        Host.Collide(tank.gameObject, solid("heart", "heartCollectable"));
        Host.Collide(tank.gameObject, solid("heart", "heartCollectable"));
        frames(1);
        Assert.Equal(5, hearts());
        Assert.Null(GameObject.Find("heart"));
    }

    [Fact]
    public void lastHeartSavesAndLoadsGameOver()
    {
        frames(1);
        // Four hits leave one heart, and the 20 frames show the level goes on. The fifth hit loads
        // gameover during Collide itself, with the coin's 10 saved.
        for (int i = 0; i < 4; i++) Host.Collide(tank.gameObject, solid("enemy", "enemy"));
        Host.Collide(tank.gameObject, solid("coin", "coin"));
        frames(20);
        Assert.Equal("level02", scene);
        Host.Collide(tank.gameObject, solid("enemy", "enemy"));
        Assert.Equal(("gameover", 0, 2, 10), (scene, save.getPlayerHearts(), save.getLastLevel(), save.getPlayerCollectedCoins()));
    }

    [Theory]
    [InlineData(5)]
    [InlineData(6)]
    public void invincibilityLasts125Frames(int upgrade)
    {
        save.setUpgrade(upgrade, true);
        frames(1);
        Host.Collide(tank.gameObject, solid("enemy", "enemy"));
        // With upgrade 5 or 6, a hit costs a heart and switches to the invisible sprite. A hit 124
        // frames later costs nothing. The normal sprite returns on the 125th frame, and the next
        // hit takes another heart.
        Assert.Equal("ownTankInvis", tank.GetComponent<SpriteRenderer>().sprite.name);
        frames(124);
        Host.Collide(tank.gameObject, solid("enemy", "enemy"));
        Assert.Equal(4, hearts());
        frames(1);
        Assert.Equal("ownTank", tank.GetComponent<SpriteRenderer>().sprite.name);
        Host.Collide(tank.gameObject, solid("enemy", "enemy"));
        frames(1);
        Assert.Equal(3, hearts());
    }

    [Theory]
    [InlineData(0, 5)]
    [InlineData(1, 6)]
    [InlineData(2, 8)]
    public void heartUpgradesRaiseTheHearts(int upgrade, int expected)
    {
        save.setUpgrade(upgrade, true);
        frames(1);
        // Upgrades 0, 1 and 2 give 5, 6 and 8 hearts. The empty icons 6 and 8 show only for more
        // than 5 and more than 6 hearts.
        Assert.Equal(expected, hearts());
        Assert.Equal(expected > 5, GameObject.Find("herz_leer (6)").GetComponent<Renderer>().enabled);
        Assert.Equal(expected > 6, GameObject.Find("herz_leer (8)").GetComponent<Renderer>().enabled);
    }

    [Theory]
    [InlineData(3)]
    [InlineData(4)]
    public void heartCollectablesShowWithUpgrade3Or4(int upgrade)
    {
        string[] names = { "collectableHeart", "collectableHeart (1)", "collectableHeart (2)" };
        foreach (string name in names)
        {
            GameObject heart = solid(name, "heartCollectable");
            // Each collectable starts hidden and untouchable. Upgrade 3 or 4 must turn both on for
            // all three.
            heart.GetComponent<Renderer>().enabled = heart.GetComponent<Collider2D>().enabled = false;
        }
        save.setUpgrade(upgrade, true);
        frames(1);
        Assert.All(names, n => Assert.True(GameObject.Find(n).GetComponent<Renderer>().enabled && GameObject.Find(n).GetComponent<Collider2D>().enabled));
    }

    [Theory]
    [InlineData(0, false)]
    [InlineData(7, true)]
    [InlineData(8, true)]
    public void weaponUpgradesFireEvery60Frames(int upgrade, bool fires)
    {
        save.setUpgrade(upgrade, true);
        // No frame has run yet, so the first shot is due on frame 60 and the second on frame 120.
        // Instantiate names the copy with (Clone), and destroying it lets Find see only the next
        // shot. With upgrade 0, no shot ever appears.
        for (int shot = 0; shot < 2; shot++)
        {
            frames(59);
            Assert.Null(GameObject.Find("geschoss(Clone)"));
            frames(1);
            GameObject geschoss = GameObject.Find("geschoss(Clone)");
            Assert.Equal(fires, geschoss != null);
            if (fires) Object.Destroy(geschoss);
        }
    }

    [Fact]
    public void winzoneBanksTheCoinsChecksTheQuestsAndLoadsLevelCompleted()
    {
        // Three notes and a coin collect 160. After only 3 frames of count-up, the banked amount
        // is still the full 160, added to the 1000 already held.
        save.setPlayerCoins(1000);
        frames(1);
        Host.Collide(tank.gameObject, solid("note", "geldschein"));
        Host.Collide(tank.gameObject, solid("note", "geldschein"));
        Host.Collide(tank.gameObject, solid("note", "geldschein"));
        Host.Collide(tank.gameObject, solid("coin", "coin"));
        frames(3);
        Host.Collide(tank.gameObject, solid("winzone", "winzone"));
        Assert.Equal((160, 1160, 5, 2), (save.getPlayerCollectedCoins(), save.getPlayerCoins(), save.getPlayerHearts(), save.getLastLevel()));
        Assert.True(save.getQuest4Completed() && save.getQuest5Completed() && !save.getQuest6Completed());
        // The winzone goes through the loading bar, with levelCompleted as the next scene.
        Assert.Equal(("loadingBar", "levelCompleted"), (scene, save.getNextSceneToLoad()));
    }

    [Fact]
    public void bossLosesHpToProjectilesAndCyclesItsAttacks()
    {
        Boss boss = solid("boss").AddComponent<Boss>();
        (boss.hpMax, boss.shootSpeed, boss.shootModi) = (4, 3, 3);
        boss.energy = add<Slider>();
        frames(1);
        Host.Collide(boss.gameObject, solid("shot", "geschoss"));
        // The projectile is removed at contact. The bar shows 3/4 = 0.75 only after the next
        // frame.
        Assert.Null(GameObject.Find("shot"));
        frames(1);
        Assert.Equal(0.75f, boss.energy.value);
        int[] modes = Enumerable.Range(0, 4).Select(_ => { frames(3); return (int)field(boss, "currentShootModi"); }).ToArray();
        Assert.Equal(new[] { 2, 3, 1, 2 }, modes);
        // Three more hits take the remaining 3 of 4 hp, leaving the bar at 0.
        for (int i = 0; i < 3; i++) Host.Collide(boss.gameObject, solid("shot", "geschoss"));
        frames(1);
        Assert.Equal(0f, boss.energy.value);
    }
}
