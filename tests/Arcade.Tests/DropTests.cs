/*
 * Checks which spots and actions make items drop. Pizza, nunchucks and a computer come from
 * standing at given places, pressing fire or moving. Eggs drop from one place only when it is
 * entered again. Extra lives drop at score thresholds, and each tenth item collected drops a
 * hamburger.
 */
using UnityEngine;
using Xunit;

public class DropTests
{
    static arcadeController Arcade => arcadeController.instance;

    /// <summary>
    /// Counts the clones by name, so an original placed in the scene is not counted.
    /// </summary>
    static int Count(string name) => Level.All(name + "(Clone)").Length;

    [Fact]
    public void TriggerCombosDropPizzaNunChucksComputerAndEgg()
    {
        Level.Start();
        Assert.True(Level.RunUntil(() => Level.Alive, 4));
        Level.Place(-12, -6);
        Level.Run(0.1f);
        // Standing at y -6 drops nothing; the pizza needs y -8.5 and then Fire1 within 0.4
        // seconds.
        Assert.Equal(0, Count("Pizza"));

        Level.Place(-12, -8.5f);
        Level.Run(0.1f);
        Engine.Press("Fire1");
        Assert.True(Level.RunUntil(() => Count("Pizza") == 1, 0.4f));
        Engine.SetAxis(-1);
        Assert.True(Level.RunUntil(() => Count("NunChucks") == 1, 1));
        Engine.SetAxis(0);

        Level.Place(-12, -8.5f);
        Level.Run(0.1f);
        // Going from (-12, -8.5) to (16.5, 4) must drop a second pizza without any button.
        Level.Place(16.5f, 4);
        Level.Run(0.1f);
        Assert.Equal(2, Count("Pizza"));

        Level.Place(-2, -8.5f);
        Level.Run(0.1f);
        Engine.Press("Fire1");
        Assert.True(Level.RunUntil(() => Count("Computer") == 1, 0.4f));

        // Walking in at the start dropped the first egg.
        int eggs = Count("EasterEggItem");
        Level.Place(3, -8.5f);
        Level.Run(0.1f);
        Assert.Equal(eggs + 1, Count("EasterEggItem"));
        // Moving 0.3 units within the spot gives no new egg; only leaving for x 1 and coming back
        // does.
        Level.Place(3.3f, -8.5f);
        Level.Run(0.1f);
        Assert.Equal(eggs + 1, Count("EasterEggItem"));
        Level.Place(1, -8.5f);
        Level.Run(0.1f);
        Level.Place(3, -8.5f);
        Level.Run(0.1f);
        Assert.Equal(eggs + 2, Count("EasterEggItem"));
    }

    [Fact]
    public void ScoreThresholdsDropExtraLivesAndEveryTenthItemAHamburger()
    {
        Level.Start();
        Level.Park();
        Assert.True(Level.RunUntil(() => Level.Alive, 4));
        Arcade.addToScore(20000);
        Engine.Step();
        Assert.Equal(1, Count("ExtraLife"));
        // The total goes 20000, then 60000, then 80000: only the first and third steps add a life.
        Arcade.addToScore(40000);
        Engine.Step();
        Assert.Equal(1, Count("ExtraLife"));
        Arcade.addToScore(20000);
        Engine.Step();
        Assert.Equal(2, Count("ExtraLife"));

        for (int i = 0; i < 9; i++) Arcade.AddItemsCollected();
        Engine.Step();
        Assert.Equal(0, Count("Hamburger"));
        Arcade.AddItemsCollected();
        Engine.Step();
        Assert.Equal(1, Count("Hamburger"));
        // The tenth item drops the hamburger and sets the count back to 0.
        Assert.Equal(0, Arcade.GetItemsCollected());
    }
}
