/*
 * Follows the level's opening. The intro text clears at about 3 seconds and the avoid/collect
 * hints at about 5, then day one drops kids and fruit. Kids are gathered by tag until the cave
 * count reaches 1, and three distinct kids are seen in all, each from one of the two prefabs.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class StartTests
{
    /// <summary>
    /// Clone names of the fruit; at least one must exist once kids are dropping.
    /// </summary>
    static readonly string[] Fruit = { "Banana(Clone)", "Apple(Clone)", "Orange(Clone)", "Grapes(Clone)", "Cherry(Clone)" };

    [Fact]
    public void LevelOpensThenDayOneDropsKidsThatLeaveThroughTheCave()
    {
        Level.Start();
        Assert.True(Level.RunUntil(() => Level.Text("IntroText(Clone)") == "May 28 2016" && Level.Text("IntroSurviveText(Clone)") == "How Long Can You Survive?", 1));
        Assert.True(Level.RunUntil(() => Level.Find("IntroSurviveText(Clone)") == null, 3));
        Assert.InRange(Time.time, 2.95f, 3.1f);
        Assert.True(Level.RunUntil(() => Level.Text("AvoidText(Clone)") == "Avoid Kids!" && Level.Text("CollectText(Clone)") == "Collect Fruit!", 1));
        Assert.True(Level.RunUntil(() => Level.Find("CollectText(Clone)") == null, 2));
        Assert.InRange(Time.time, 4.95f, 5.2f);

        var kids = new HashSet<GameObject>();
        Assert.True(Level.RunUntil(() =>
        {
            kids.UnionWith(GameObject.FindGameObjectsWithTag("Kid"));
            return arcadeController.instance.GetCaveCount() == 1;
        }, 30));
        // By then exactly one gathered kid is gone, the one counted at the cave.
        Assert.Single(kids, k => k == null);
        Assert.Contains(Engine.Objects, o => Fruit.Contains(o.name));
        Level.RunUntil(() => { kids.UnionWith(GameObject.FindGameObjectsWithTag("Kid")); return false; }, 3);
        // The set includes the destroyed kid, so three means two more were seen alive.
        Assert.Equal(3, kids.Count);
        Assert.All(kids, k => Assert.Contains(k.name, new[] { "KidLeft(Clone)", "KidRight(Clone)" }));
    }
}
