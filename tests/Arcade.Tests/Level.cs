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

    public static Rigidbody2D Player => Find("Player").GetComponent<Rigidbody2D>();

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
