using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the example's level afresh and finds its objects.</summary>
public static class Level
{
    public static void Start(int seed = 1)
    {
        System.Console.SetError(TextWriter.Null);
        Engine.Reset();
        Random.InitState(seed);
        Scenes.Register();
        Engine.Load("Level");
        Engine.Step();
    }

    public static GameObject Find(string name) => Engine.Objects.FirstOrDefault(o => o.name == name);

    public static GameObject[] All(string name) => Engine.Objects.Where(o => o.name == name).ToArray();

    public static string Text(string name) => Find(name)?.GetComponent<TextMesh>()?.text ?? Find(name)?.GetComponent<GUIText>()?.text;

    public static Rigidbody2D Player => arcadeController.instance.Harambe.GetComponent<Rigidbody2D>();

    public static bool Alive => arcadeController.instance.GetHarambeAlive();

    /// <summary>Puts the player at a spot, at rest.</summary>
    public static void Place(float x, float y)
    {
        Player.position = new Vector2(x, y);
        Player.velocity = Vector2.zero;
    }

    /// <summary>Takes the player out of play, so that no kid can end the game.</summary>
    public static void Park() => arcadeController.instance.Harambe.SetActive(false);

    /// <summary>Drops a copy of one of the level's item prefabs at a spot.</summary>
    public static GameObject Drop(string prefab, float x, float y)
    {
        GameObject original = SpawnerFruit.instance.fruits.Concat(BonusRoundItemController.instance.items).First(o => o.name == prefab);
        return Object.Instantiate(original, new Vector3(x, y, 1), Quaternion.identity);
    }

    public static void Run(float seconds) => Engine.Run(seconds);

    /// <summary>Runs frames until the condition holds, at most the given seconds; true when it held.</summary>
    public static bool RunUntil(System.Func<bool> condition, float seconds)
    {
        for (int i = 0; i < seconds / Engine.FrameSeconds; i++)
        {
            if (condition()) return true;
            Engine.Step();
        }
        return condition();
    }
}
