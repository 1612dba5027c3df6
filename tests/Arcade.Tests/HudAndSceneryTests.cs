/*
 * Checks what the screen shows and how the scenery moves. The HUD must follow the controller's
 * values, and each shadow must sit at a fixed offset from its source with the same text. Timed
 * messages must show after their delays. Clouds must drift and wrap, and the title gorilla must
 * cycle its sprites, jump and play its dying frames. Getting out of the cage must stop the
 * spawners, save the day and clear the screen.
 */
using UnityEngine;
using Xunit;

public class HudAndSceneryTests
{
    static arcadeController Arcade => arcadeController.instance;

    /// <summary>
    /// Reads a TextMesh first and falls back to a GUIText; an object with neither throws.
    /// </summary>
    static string Text(GameObject o) => o.GetComponent<TextMesh>()?.text ?? o.GetComponent<GUIText>().text;

    /// <summary>Seconds from now until the text shows.</summary>
    static float Delay(System.Func<string> text, string expected)
    {
        float start = Time.time;
        // The text must still be empty when called, so each Delay has to start before its message
        // shows, and it fails after 1 second.
        Assert.Equal("", text());
        Assert.True(Level.RunUntil(() => text() == expected, 1));
        return Time.time - start;
    }

    [Fact]
    public void HudFollowsTheControllerAndShadowsSitAtTheirOffsets()
    {
        Level.Start();
        Arcade.addToScore(1500);
        Arcade.removeALife();
        Arcade.AddPizzaCount();
        Arcade.AddNunChuckCount();
        Arcade.AddHamburgerCount();
        Engine.Step();
        string[] names = { "Score", "Lives", "LivesLabel", "Day", "Hamburgers", "Computers", "Pizzas", "NunChucks", "Treasures" };
        // Lives read 2 after one removal from the starting 3, and the label follows them.
        Assert.Equal(new[] { "1500", "2", "2", "1", "1", "0", "1", "1", "0" }, System.Array.ConvertAll(names, n => Level.Text("HUD " + n)));

        var shadows = new (string shadow, string source, float dx, float dy, float dz)[]
        {
            ("ScoreShadow", "Score", 0, -0.5f, -1), ("ScoreShadow3D", "Score", 0.0825f, -0.0825f, 1),
            ("LivesLabelShadow", "LivesLabel", 0, -0.0025f, -1), ("ScoreLabelShadow", "ScoreLabel", 0, -0.0025f, -1),
            ("ScoreOverheadShadow", "ScoreLabel", 0, -0.0025f, -1), ("DaysLabelShadow", "DaysLabel", 0, -0.0125f, -1),
            ("AvoidShadow", "DaysLabel", 0, -0.0125f, -1),
        };
        foreach (var s in shadows)
        {
            GameObject shadow = Level.Find("HUD " + s.shadow), source = Level.Find("HUD " + s.source);
            Vector3 offset = shadow.transform.position - source.transform.position;
            // Passes when the summed absolute differences on x, y and z stay under 1e-4, e.g. an
            // offset of (0, -0.50003, -1) against (0, -0.5, -1).
            Assert.Equal((s.dx, s.dy, s.dz), (offset.x, offset.y, offset.z), (a, b) => System.Math.Abs(a.Item1 - b.Item1) + System.Math.Abs(a.Item2 - b.Item2) + System.Math.Abs(a.Item3 - b.Item3) < 1e-4);
            Assert.Equal(Text(source), Text(shadow));
        }
    }

    [Fact]
    public void TimedMessagesShowAfterTheirDelays()
    {
        Level.Start();
        Engine.Step();
        GameObject intro = Level.Find("IntroText(Clone)"), survive = Level.Find("IntroSurviveText(Clone)");
        Assert.Equal(0.16f, Delay(() => intro.GetComponent<TextMesh>().text, "May 28 2016"), 0.03f);
        Assert.Equal(0.6f, Delay(() => survive.GetComponent<TextMesh>().text, "How Long Can You Survive?"), 0.03f);
        Assert.True(Level.RunUntil(() => Level.Find("AvoidText(Clone)") != null, 3));
        Engine.Step();
        GameObject avoid = Level.Find("AvoidText(Clone)"), collect = Level.Find("CollectText(Clone)");
        Assert.Equal(0.14f, Delay(() => avoid.GetComponent<TextMesh>().text, "Avoid Kids!"), 0.03f);
        Assert.Equal(0.6f, Delay(() => collect.GetComponent<TextMesh>().text, "Collect Fruit!"), 0.03f);

        // Built by hand here, so the script finds its GUIText on the same object from its first
        // frame.
        var novelty = new GameObject("Novelty");
        GUIText noveltyText = novelty.AddComponent<GUIText>();
        novelty.AddComponent<IntroTXTNovelty>();
        Engine.Step();
        Assert.Equal(0.14f, Delay(() => noveltyText.text, "How Long Can You Survive?"), 0.03f);

        var overhead = new GameObject("Overhead");
        overhead.AddComponent<GUIText>();
        // The body is kinematic, so the stub's gravity leaves it alone and only the script's speed
        // of 2 moves it. After one second y is about 2 and the text is "200".
        overhead.AddComponent<Rigidbody2D>().isKinematic = true;
        overhead.AddComponent<ScoreOverHeadController>().speed = 2;
        Level.Run(1);
        Assert.Equal("200", overhead.GetComponent<GUIText>().text);
        Assert.Equal(2, overhead.transform.position.y, 0.05f);
    }

    [Fact]
    public void CloudsDriftLeftAndComeBackAndTheTitleGorillaAnimatesAndJumps()
    {
        Level.Start();
        Transform cloud = Level.All("Cloud")[0].transform;
        float x = cloud.position.x;
        Level.Run(4);
        // A drift of 1 unit in 4 seconds is 0.25 units a second.
        Assert.Equal(x - 1, cloud.position.x, 0.01f);
        // Set just short of x -30; one frame later it is expected back at x 23.5, y 10.
        cloud.position = new Vector3(-29.999f, 10, 1);
        Engine.Step();
        Assert.Equal((23.5f, 10f), (cloud.position.x, cloud.position.y));

        GameObject title = Level.Find("HarambeAnimation");
        SpriteRenderer sprite = title.GetComponent<SpriteRenderer>();
        string[] shown = new string[4];
        for (int i = 0; i < 4; i++) { shown[i] = sprite.sprite.name; Level.Run(0.25f); }
        // A quarter-second sample each time must give four different sprites in one second.
        Assert.Equal(4, new System.Collections.Generic.HashSet<string>(shown).Count);

        Assert.False(HarambeAnimation.isJumping);
        Rigidbody2D body = title.GetComponent<Rigidbody2D>();
        body.position = new Vector2(0, 14);
        Assert.True(Level.RunUntil(() => HarambeAnimation.isJumping, 0.1f));
        Assert.True(Level.RunUntil(() => !HarambeAnimation.isJumping, 2));
        // Put at y 14, it must start a jump within 0.1 seconds and land again at y 12.75 within 2
        // seconds.
        Assert.Equal(12.75f, body.position.y, 0.01f);

        body.position = new Vector2(0, 9);
        Engine.Step();
        Assert.True(HarambeAnimation.isJumping);
        body.position = new Vector2(0, 11.2f);
        body.velocity = new Vector2(0, 5);
        // Still rising at 11.2 when it starts, it must stay in its jump as the velocity turns
        // down.
        Assert.True(Level.RunUntil(() => body.velocity.y <= 0, 0.2f));
        Assert.True(HarambeAnimation.isJumping);

        HarambeAnimation.isDead = true;
        Engine.Step();
        var dying = new System.Collections.Generic.HashSet<string>();
        Assert.False(Level.RunUntil(() => { dying.Add(sprite.sprite.name); return false; }, 2.5f));
        // While dead, only the two death sprites may be seen over 2.5 seconds.
        Assert.Equal(new System.Collections.Generic.HashSet<string> { "harambeDeath0", "harambeDeath1" }, dying);
    }

    [Fact]
    public void OutOfTheCageStopsTheSpawnersSavesTheDayAndClearsTheScreen()
    {
        Level.Start();
        Level.Park();
        Assert.True(Level.RunUntil(() => GameObject.FindGameObjectsWithTag("Kid").Length > 0, 7));
        Level.Drop("Banana", 0, 0);
        Engine.Step();
        // No script calls it: it is the controller's public way out of the cage.
        Arcade.HarambeOutCage();
        Assert.True(Arcade.playerOutCage);
        Assert.False(SpawnerKid.instance.spawnActive);
        Assert.False(SpawnerFruit.instance.enabled);
        // The day and lives are saved as day 1 with 3 lives at the moment of leaving.
        Assert.Equal((1, 3), (PlayerPrefs.GetInt("PlayerDay"), PlayerPrefs.GetInt("PlayerLives")));
        Assert.Empty(GameObject.FindGameObjectsWithTag("Item"));
        Level.Run(3);
        // Items must be gone at once, while kids are only required to be gone within 3 seconds.
        Assert.Empty(GameObject.FindGameObjectsWithTag("Kid"));
    }
}
