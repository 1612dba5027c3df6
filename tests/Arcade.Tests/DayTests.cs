/*
 * Follows whole days through the controller. It checks the summary at the end of a day, the saved
 * settings and the one-off survival bonus. It also records how many kids each new day starts with,
 * and when the snake turns up with its potion.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class DayTests
{
    static arcadeController Arcade => arcadeController.instance;

    [Fact]
    public void DayEndsWhenEveryKidIsInTheCaveThenSummarySavesAndPaysTheBonusOnce()
    {
        Level.Start();
        Level.Park();
        Assert.True(Level.RunUntil(() => Level.Alive, 4));
        Arcade.AddItemsCollected();
        Arcade.AddItemsCollected();
        Assert.True(Level.RunUntil(() => Arcade.GetCaveCount() == 3, 60));
        // The summary must not appear within 4.4 seconds of the third kid reaching the cave, yet
        // must appear within the next 0.2 seconds.
        Assert.False(Level.RunUntil(() => Level.Find("KidsText(Clone)") != null, 4.4f));
        Assert.True(Level.RunUntil(() => Level.Find("KidsText(Clone)") != null, 0.2f));
        // The saved values are day 1, score 0, lives 3, kids in cave 3 and items 2: the score is
        // saved before the bonus is paid.
        Assert.Equal((1, 0, 3, 3, 2), (PlayerPrefs.GetInt("PlayerDay"), PlayerPrefs.GetInt("PlayerScore"), PlayerPrefs.GetInt("PlayerLives"),
            PlayerPrefs.GetInt("PlayerKidInCave"), PlayerPrefs.GetInt("PlayerItemsCollected")));
        Assert.True(Level.RunUntil(() => Level.Text("KidsText(Clone)") == "Kids Avoided: 3", 0.2f));
        Assert.True(Level.RunUntil(() => Level.Text("BonusText(Clone)") == "2500", 1));
        // The bonus is 2500, so on a score of 0 the new score is exactly 2500.
        Assert.Equal(2500, Arcade.getScore());
        GameObject items = Object.Instantiate(Arcade.TextObjects[0], Vector3.zero, Quaternion.identity);
        Level.Run(0.8f);
        Assert.Equal("Items Collected: 2", items.GetComponent<GUIText>().text);

        Assert.True(Level.RunUntil(() => Level.Text("NextDayText(Clone)") == "Day: 2", 3));
        Assert.Equal("2", Level.Text("HUD Day"));
        Assert.Equal(4, Arcade.GetKidCount());
        Assert.True(Level.RunUntil(() => Arcade.getScore() > 2500, 90));
        Level.Run(8);
        // The next day must lift the score above 2500, and 8 seconds later it must stand at
        // exactly 5500, 3000 more. The bonus is not paid a second time.
        Assert.Equal(5500, Arcade.getScore());
    }

    [Fact]
    public void KidsGrowToFifteenAndAfterDayEightTheSnakeDropsAPotion()
    {
        Level.Start(3);
        Level.Park();
        var kids = new List<int>();
        GameObject snake = Arcade.snake;
        Assert.True(Level.RunUntil(() =>
        {
            // A day's kid count is taken only once that day's text is gone, and only once per day,
            // since kids grows by one entry per day.
            if (Arcade.getCurrentDay() > kids.Count && Level.Find("NextDayText(Clone)") == null) kids.Add(Arcade.GetKidCount());
            return snake.activeSelf;
        }, 600));
        Assert.True(Arcade.getCurrentDay() > 8);
        Assert.Equal(new[] { 3, 4, 5, 6, 8, 10, 13, 15, 15 }, kids.GetRange(0, 9));
        float shown = Time.time;
        Assert.True(Level.RunUntil(() => Level.Find("GreenPotion(Clone)") != null, 2.1f));
        Assert.True(Level.RunUntil(() => !snake.activeSelf, 5));
        // The snake is expected to stay for 5 seconds, give or take 0.05, measured from the moment
        // it was first seen.
        Assert.Equal(5, Time.time - shown, 0.05f);
    }
}
