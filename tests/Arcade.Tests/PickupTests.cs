/*
 * Drops each item on the player, then checks the score change, the points popup and the arcade
 * controller's counters, lives, key and treasure flags. Apple is first left to land, so walking
 * into a grounded item is covered too. The order matters, because the mega treasure gives nothing
 * until the bonus key is held.
 */
using UnityEngine;
using Xunit;

public class PickupTests
{
    static arcadeController Arcade => arcadeController.instance;

    /// <summary>Drops an item on the player and returns the points it gave, checking the popup.</summary>
    static int Pick(string prefab, string popup)
    {
        // Score is diffed, not read, since points from earlier pickups carry over.
        int before = Arcade.getScore();
        Level.Drop(prefab, Level.Player.position.x, Level.Player.position.y);
        // A few frames are enough for the collision to score and the popup to appear.
        Level.Run(0.06f);
        if (popup != null) Assert.Equal(popup, Level.Find(popup).GetComponent<TextMesh>().text);
        return Arcade.getScore() - before;
    }

    [Fact]
    public void EachPickupScoresCountsAndShowsItsPoints()
    {
        Level.Start();
        Assert.True(Level.RunUntil(() => Level.Alive, 4));
        Level.Place(-6, -8.5f);
        Level.Run(0.1f);

        Assert.Equal(500, Pick("Banana", "500"));
        GameObject landed = Level.Drop("Apple", -4.5f, -8.5f);
        Assert.True(Level.RunUntil(() => landed.name == "itemOnGround", 1));
        Engine.SetAxis(1);
        Assert.True(Level.RunUntil(() => landed == null, 1));
        Engine.SetAxis(0);
        // 500 from the banana plus 250 from the grounded apple.
        Assert.Equal(750, Arcade.getScore());
        Level.Run(0.06f);
        Assert.Equal("250", Level.Find("250").GetComponent<TextMesh>().text);

        Assert.Equal(1000, Pick("Pizza", "1000"));
        Assert.Equal(2000, Pick("NunChucks", "2000"));
        Assert.Equal(3500, Pick("Hamburger", "3500"));
        // The extra life adds no points and shows only as a life, which brings lives to 4 below.
        Assert.Equal(0, Pick("ExtraLife", "1 UP"));
        Assert.Equal((1, 1, 1, 4), (Arcade.GetPizzaCount(), Arcade.GetNunChuckCount(), Arcade.GetHamburgerCount(), Arcade.getLives()));
        Assert.Equal(2, Arcade.GetItemsCollected());
        Assert.Equal(0, Pick("Computer", null));
        Assert.Equal(1, Arcade.GetComputerCount());
        Assert.Null(Level.Find("Computer(Clone)"));

        // Without the key the treasure gives nothing, stays shut and is not counted.
        Assert.Equal(0, Pick("MegaTreasure", null));
        Assert.False(Arcade.treasureOpen);
        Assert.Equal(0, Arcade.GetTreasureCount());
        Level.Place(-8, -8.5f);
        Level.Run(0.1f);
        Assert.Equal(2500, Pick("BonusKey", "2500"));
        Assert.True(Arcade.playerHasGotKey);
        Assert.Null(Level.Find("BonusKey(Clone)"));
        Assert.Equal(10000, Pick("MegaTreasure", "10000"));
        Assert.True(Arcade.treasureOpen);
        Assert.False(Arcade.playerHasGotKey);
        Assert.Equal(1, Arcade.GetTreasureCount());

        // From this spot, one step moves the player to (-7.5, -8.5) and sets playerHitTopCave.
        Level.Place(8, -6.6f);
        Engine.Step();
        Assert.Equal(new Vector2(-7.5f, -8.5f), Level.Player.position);
        Assert.True(Arcade.playerHitTopCave);
    }
}
