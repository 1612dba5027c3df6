/*
 * Follows the player through the loss of every life. After the first death a kid has taken, it
 * checks that input and pickups are ignored, and it times the animation and sound changes and the
 * keepers' walk out and back. Then it covers the next day's count of kids, the keeper's walk at a
 * later death, and the game over, which hands the score to the menu and loads the high score
 * scene.
 */
using UnityEngine;
using Xunit;

public class DeathTests
{
    static arcadeController Arcade => arcadeController.instance;

    [Fact]
    public void KidTakesALifeThenTheKeepersComeAndGoAndTheLastLifeEndsTheGame()
    {
        Level.Start();
        Assert.True(Level.RunUntil(() => Level.Alive, 4));
        Assert.True(Level.RunUntil(() => !Level.Alive, 40));
        Animator gorilla = Level.Player.GetComponent<Animator>(), keeper = Level.Find("ZooKeeperRedHat").GetComponent<Animator>();
        AudioSource death = SoundManager.trackList[2].audioSource;
        Transform redHat = keeper.transform, zooKeeper = Level.Find("ZooKeeper").transform;
        Assert.Equal(2, Arcade.getLives());
        Assert.Equal("HKPeekABoo", gorilla.state);
        Assert.Equal(MainMenu.instance.deathSounds[0], death.clip);

        // No control and no points once dead.
        Vector2 at = Level.Player.position;
        int score = Arcade.getScore();
        GameObject banana = Level.Drop("Banana", at.x, at.y);
        // Right is held and Fire1 pressed for a single frame, then released: x must not move and
        // the body must not go up.
        Engine.SetAxis(1);
        Engine.Press("Fire1");
        Engine.Step();
        Engine.SetAxis(0);
        Assert.Equal(at.x, Level.Player.position.x, 0.01f);
        Assert.True(Level.Player.velocity.y <= 0);
        Assert.Equal(MainMenu.instance.deathSounds[1], death.clip);
        Assert.Equal("zkRedHatTest", keeper.state);
        // After 0.5 seconds both keepers must have left their posts. After 1.1 seconds the death
        // animation starts, and by about 3.35 seconds the keepers must be back exactly at x -17.5
        // and -15.5.
        Level.Run(0.5f);
        Assert.True(banana != null);
        Assert.Equal(score, Arcade.getScore());
        Assert.True(redHat.position.x > -17.4f && zooKeeper.position.x > -15.4f);
        Level.Run(0.6f);
        Assert.Equal("HkDeathNewShade", gorilla.state);
        Assert.Equal(MainMenu.instance.deathSounds[2], death.clip);
        Level.Run(2.25f);
        Assert.Equal("zkRedHatShoot", keeper.state);
        Assert.Equal(-17.5f, redHat.position.x);
        Assert.Equal(-15.5f, zooKeeper.position.x);

        // No survival bonus after a death; the day's kids and a third come back.
        Assert.True(Level.RunUntil(() => Level.Text("BonusText(Clone)") == "0", 5));
        Assert.True(Level.RunUntil(() => Arcade.getCurrentDay() == 2, 5));
        Assert.Equal(4, Arcade.GetKidCount());
        Assert.Equal(score, Arcade.getScore());

        // The keeper walks out again at the next death.
        Assert.True(Level.RunUntil(() => Arcade.getLives() == 1, 100));
        Level.Run(1.1f);
        Assert.True(zooKeeper.position.x > -15.4f);

        Assert.True(Level.RunUntil(() => Arcade.getLives() == 0, 200));
        score = Arcade.getScore();
        float died = Time.time;
        Assert.True(Level.RunUntil(() => Level.Text("GameOverText(Clone)") == "Game Over", 6));
        // The game over text must appear 5 to 5.1 seconds after the last life is lost, and only
        // one copy may exist after a further 0.1 seconds.
        Assert.InRange(Time.time - died, 5, 5.1f);
        Level.Run(0.1f);
        Assert.Single(Level.All("GameOverText(Clone)"));
        Assert.True(Level.RunUntil(() => Engine.SceneName == "HighScore", 3));
        // The score as it stood at the last death is the one the menu must receive.
        Assert.Equal(score, MainMenu.instance.playerOneScore);
    }
}
