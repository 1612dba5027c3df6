/*
 * Checks the kid prefabs: each falls without animating, lands near y -8.5, then walks its own way
 * at about 3 units a second on a three-frame cycle, passes a landed item and wraps between the
 * screen edges. The player is parked first, so no kid can end the game.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class KidTests
{
    /// <summary>
    /// Both prefabs share this rotation, so their walking direction comes from the prefab alone.
    /// </summary>
    static GameObject Kid(int prefab, float x, float y) =>
        Object.Instantiate(SpawnerKid.instance.kids[prefab], new Vector3(x, y, 1), new Quaternion(0, 90, 0, 1));

    [Fact]
    public void KidsFallLandThenWalkAnimatedEachTheirWay()
    {
        Level.Start();
        Level.Park();
        GameObject left = Kid(0, 5, -6), right = Kid(1, -5, -6);
        SpriteRenderer sprite = left.GetComponent<SpriteRenderer>();
        Engine.Step();
        // False means the sprite stayed on its first frame for the whole half second of falling.
        Assert.False(Level.RunUntil(() => sprite.sprite.name != "KidLeft0", 0.5f));
        Assert.True(left.transform.position.y < -6.5f);
        Assert.True(Level.RunUntil(() => left.transform.position.y < -8.4f && right.transform.position.y < -8.4f, 1));
        float leftX = left.transform.position.x, rightX = right.transform.position.x;
        var shown = new HashSet<string>();
        Level.RunUntil(() => { shown.Add(sprite.sprite.name); return false; }, 1);
        Assert.Equal(3, shown.Count);
        // One second of walking moved each kid about 3 units, left for prefab 0 and right for
        // prefab 1.
        Assert.Equal(leftX - 3, left.transform.position.x, 0.1f);
        Assert.Equal(rightX + 3, right.transform.position.x, 0.1f);
        Assert.Equal(-8.5f, right.transform.position.y, 0.01f);

        // Through a landed item, and across both edges.
        GameObject item = Level.Drop("Banana", right.transform.position.x + 1, -8.6f);
        Level.Run(1);
        Assert.True(right.transform.position.x > item.transform.position.x + 1.5f);
        Assert.Equal(-8.5f, right.transform.position.y, 0.01f);
        // Placed just inside the edges, and one step later each is near the opposite edge.
        GameObject edgeRight = Kid(1, 16.99f, -8.5f), edgeLeft = Kid(0, -16.99f, -8.5f);
        Engine.Step();
        Assert.Equal(-16f, edgeRight.transform.position.x, 0.1f);
        Assert.Equal(16f, edgeLeft.transform.position.x, 0.1f);
    }
}
