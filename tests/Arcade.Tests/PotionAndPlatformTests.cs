/*
 * Contains two level tests. The first sends the player through the right edge so he wraps, then
 * expects one green potion within one to two seconds, dropped above him from height 13. That
 * potion kills him with no lives left, Game Over shows, and the HighScore scene follows 2.5
 * seconds later. The second waits for day three, watches the moving platform swing past ±3, checks
 * that it carries the player, then forces a bonus round to see it rise near 16 and return home.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class PotionAndPlatformTests
{
    [Fact]
    public void AroundTheWorldDropsOnePotionThatEndsTheGameAtOnce()
    {
        Level.Start();
        Assert.True(Level.RunUntil(() => Level.Alive, 4));
        Level.Place(15.5f, 4);
        Level.Run(0.1f);
        var potions = new HashSet<GameObject>();
        // Gathers every potion clone seen, so a second one spawned later would fail the Single
        // check.
        bool Potion() { foreach (GameObject o in Level.All("GreenPotion(Clone)")) potions.Add(o); return potions.Count > 0; }

        Engine.SetAxis(1);
        Assert.True(Level.RunUntil(() => Level.Player.position.x < 0, 1));
        Engine.SetAxis(0);
        Engine.Step();
        // x is where he stopped after wrapping; the potion has to fall at that x.
        float x = Level.Player.position.x, entered = Time.time;
        Assert.True(Level.RunUntil(Potion, 2.1f));
        Assert.InRange(Time.time - entered, 0.98f, 2.02f);
        GameObject potion = Level.Find("GreenPotion(Clone)");
        Assert.Equal(x, potion.transform.position.x, 1);
        Assert.Equal(13f, potion.transform.position.y, 1);

        Engine.SetAxis(1);
        Level.Run(0.2f);
        Engine.SetAxis(-1);
        Level.Run(0.2f);
        Engine.SetAxis(0);
        Assert.True(Level.RunUntil(() => { Potion(); return !Level.Alive; }, 3));
        Assert.Single(potions);
        // Lives reach 0 from a single potion, so it ends the game rather than taking one life.
        Assert.Equal(0, arcadeController.instance.getLives());
        Engine.Step();
        Engine.Step();
        Assert.Equal("Game Over", Level.Text("GameOverText(Clone)"));
        float died = Time.time;
        Assert.True(Level.RunUntil(() => Engine.SceneName == "HighScore", 3));
        Assert.InRange(Time.time - died, 2.4f, 2.6f);
    }

    [Fact]
    public void PlatformGoesSideToSideFromDayThreeCarriesThePlayerAndRisesInTheBonusRound()
    {
        Level.Start();
        Level.Park();
        Transform platform = MovingPlatformController.instance.transform;
        Vector3 home = platform.position;
        Assert.True(Level.RunUntil(() => arcadeController.instance.getCurrentDay() == 3, 120));
        // Before day three the platform stays at its home x.
        Assert.Equal(home.x, platform.position.x, 1);
        Assert.True(Level.RunUntil(() => platform.position.x > 3, 3));
        Assert.True(Level.RunUntil(() => platform.position.x < -3, 5));
        Assert.True(Level.RunUntil(() => platform.position.x > -2, 3));

        arcadeController.instance.Harambe.SetActive(true);
        Level.Place(platform.position.x, -3.7f);
        Level.Run(0.2f);
        // Standing on the platform makes it his parent, which keeps his offset while it moves; the
        // jump below clears the parent.
        Assert.Same(platform, Level.Player.transform.parent);
        float offset = Level.Player.position.x - platform.position.x;
        Level.Run(1);
        Assert.Equal(offset, Level.Player.position.x - platform.position.x, 2);
        Engine.Press("Fire1");
        Level.Run(0.1f);
        Assert.Null(Level.Player.transform.parent);

        Level.Park();
        // With the counter preset to 7, the bonus round starts within the 90 seconds waited here.
        arcadeController.instance.bonusRoundCounter = 7;
        Assert.True(Level.RunUntil(() => arcadeController.instance.isBonusRound, 90));
        float low = 100, high = -100;
        Assert.True(Level.RunUntil(() =>
        {
            // Low is recorded only after the platform has passed 16, so it measures where it comes
            // back down to, near -2.
            if (high > 16) low = System.Math.Min(low, platform.position.y);
            high = System.Math.Max(high, platform.position.y);
            return !arcadeController.instance.isBonusRound;
        }, 40));
        Assert.InRange(low, -2.2f, -1.9f);
        Assert.InRange(high, 16f, 16.2f);
        // Once the round ends, the platform must be back exactly at home within a few frames.
        Assert.True(Level.RunUntil(() => platform.position.Equals(home), 0.1f));
    }
}
