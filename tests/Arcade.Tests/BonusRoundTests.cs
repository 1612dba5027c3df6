/*
 * Plays a bonus round to each of its two endings. In the first, the key is carried from its spot
 * on the right to the treasure on the left, which opens it, and the next day begins. In the
 * second, nothing is collected, so the treasure stays shut and the miss message appears once the
 * thirty-second timer runs out.
 */
using UnityEngine;
using Xunit;

public class BonusRoundTests
{
    static arcadeController Arcade => arcadeController.instance;

    static void StartBonusRound()
    {
        Level.Start();
        Level.Park();
        // Seeds the controller's counter. From here the intro text is expected within 60 seconds,
        // and the round flag within 3.1 seconds after that.
        Arcade.bonusRoundCounter = 7;
        Assert.True(Level.RunUntil(() => Level.Text("BonusIntroText(Clone)") == "Bonus Round!", 60));
        Assert.True(Level.RunUntil(() => Arcade.isBonusRound, 3.1f));
        Engine.Step();
    }

    [Fact]
    public void KeyOpensTheTreasureInTheBonusRoundThenTheNextDayStarts()
    {
        StartBonusRound();
        Assert.Equal(new Vector3(-9, 8.25f, 1), Level.Find("BonusBurger(Clone)").transform.position);
        Assert.Equal(new Vector3(9, 8.25f, 1), Level.Find("BonusKey(Clone)").transform.position);
        float platform = MovingPlatformController.instance.transform.position.y;
        Level.Run(1);
        // Within the first second the platform is expected to rise by more than 5 units, while the
        // timer drops from thirty to 0:29.
        Assert.True(MovingPlatformController.instance.transform.position.y > platform + 5);
        Assert.Equal("0:29", Level.Text("BonusTimer"));
        Assert.Equal(MainMenu.instance.rndGameSounds[1], SoundManager.trackList[2].audioSource.clip);
        SpriteRenderer treasure = Level.Find("MegaTreasure").GetComponent<SpriteRenderer>();
        Assert.Equal("closedMegaTreasure", treasure.sprite.name);

        Arcade.Harambe.SetActive(true);
        // This stands half a unit below the key at (9, 8.25). The pickup must happen within 0.1
        // seconds.
        Level.Place(9, 7.75f);
        Level.Run(0.1f);
        Assert.True(Arcade.playerHasGotKey);
        Level.Place(-13, 7.75f);
        Level.Run(0.1f);
        Assert.Equal("openMegaTreasure", treasure.sprite.name);
        Assert.Equal("Treasure Opened!", Level.Text("TreasureOpenedText(Clone)"));
        Assert.Equal("Bonus Round Over", Level.Text("BonusOutroText(Clone)"));
        // The outro text shows at once, and the next day must follow within 2.1 seconds.
        Assert.True(Level.RunUntil(() => Arcade.getCurrentDay() == 2, 2.1f));
        Assert.False(Arcade.isBonusRound);
    }

    [Fact]
    public void TreasureMissedWhenTheTimerRunsOut()
    {
        StartBonusRound();
        SpriteRenderer treasure = Level.Find("MegaTreasure").GetComponent<SpriteRenderer>();
        float started = Time.time;
        Assert.True(Level.RunUntil(() => Level.Text("TreasureMissedText(Clone)") == "Treasure Missed", 31));
        // 30 seconds, give or take 0.1, matches the 0:29 read after one second in the other test.
        Assert.Equal(30, Time.time - started, 0.1f);
        Assert.Equal("closedMegaTreasure", treasure.sprite.name);
        Assert.True(Level.RunUntil(() => Arcade.getCurrentDay() == 2, 2.1f));
    }
}
