/*
 * Tests the player's walking, jumping and edge wrapping. Walking turns the player and cycles five
 * walk frames at about five units a second. A jump starts only from the ground and not while
 * falling. The edges wrap at some heights and not others. Each test restarts the level and waits
 * for the player to be alive, then drives him with Engine.SetAxis and Engine.Press, one frame per
 * Engine.Step.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class PlayerTests
{
    [Fact]
    public void WalksFacesTheWayAndStepsThroughTheWalkSprites()
    {
        Level.Start();
        Assert.True(Level.RunUntil(() => Level.Alive, 4));
        // A second copy of the player is spawned; the check below shows the instance still points
        // to the first one.
        Object.Instantiate(Level.Player.gameObject, new Vector3(-10, -8.5f, 1), Quaternion.identity);
        Engine.Step();
        Assert.Same(Level.Player.GetComponent<PlayerController>(), PlayerController.instance);
        SpriteRenderer sprite = Level.Player.GetComponent<SpriteRenderer>();
        float x = Level.Player.position.x;
        var shown = new HashSet<string>();
        Engine.SetAxis(-1);
        Assert.False(Level.RunUntil(() => { if (sprite.sprite != null) shown.Add(sprite.sprite.name); return false; }, 0.6f));
        // 3 units in 0.6 seconds is 5 units a second.
        Assert.Equal(x - 3, Level.Player.position.x, 0);
        // Facing left shows as a y rotation of magnitude 1, and facing right as w equal to 1.
        Assert.Equal(1f, System.Math.Abs(Level.Player.transform.rotation.y), 3);
        Assert.Equal(new HashSet<string> { "player0", "player1", "player2", "player3", "player4" }, shown);
        Engine.SetAxis(1);
        Engine.Step();
        Assert.Equal(1f, Level.Player.transform.rotation.w, 3);
    }

    [Fact]
    public void JumpsOnlyWhenGroundedAndNotFalling()
    {
        Level.Start();
        Assert.True(Level.RunUntil(() => Level.Alive, 4));
        Level.Place(-6, -8.5f);
        Level.Run(0.1f);
        Engine.Press("space");
        Engine.Step();
        Assert.InRange(Level.Player.velocity.y, 11, 12);
        Engine.Press("Fire1");
        Engine.Step();
        // A second press in the air adds no boost, so the upward speed has already dropped below
        // 11.9.
        Assert.InRange(Level.Player.velocity.y, 11, 11.9f);
        Assert.True(Level.RunUntil(() => Level.Player.velocity.y == 0, 3));
        Engine.Press("Fire1");
        Engine.Step();
        Assert.InRange(Level.Player.velocity.y, 11, 12);

        // Bumping a ledge from below counts as ground, but he is falling then.
        Assert.True(Level.RunUntil(() => Level.Player.velocity.y == 0, 3));
        Level.Place(15, -8.5f);
        Level.Run(0.1f);
        Engine.Press("Fire1");
        Engine.Step();
        Assert.True(Level.RunUntil(() => Level.Player.velocity.y == 0, 2));
        // The jump at x 15 stops under a ledge near y -2, where he counts as grounded but is
        // falling, so the press gives no jump.
        Assert.InRange(Level.Player.position.y, -2.1f, -1.9f);
        Engine.Press("Fire1");
        Engine.Step();
        Assert.True(Level.Player.velocity.y < 0);
    }

    [Theory]
    [InlineData(-8.5f, true)]
    [InlineData(0f, true)]
    [InlineData(5f, true)]
    [InlineData(2f, false)]
    [InlineData(12.5f, false)]
    public void WrapsAtTheEdgesInTheThreeBandsOnly(float y, bool wraps)
    {
        Level.Start();
        Assert.True(Level.RunUntil(() => Level.Alive, 4));
        foreach (int side in new[] { 1, -1 })
        {
            Engine.SetAxis(side);
            Engine.Step();
            // At 16.95, moving outward, one step either wraps him to ∓16 and raises y by 0.15, or
            // stops him at ±17.
            Level.Place(16.95f * side, y);
            Engine.Step();
            Assert.Equal(wraps ? -16 * side : 17 * side, Level.Player.position.x, 0);
            if (wraps) Assert.Equal(y + 0.15f, Level.Player.position.y, 0.01f);
        }
    }
}
