/*
 * Runs the level from standard input, one command a line. Each line becomes an optional jump press
 * and a horizontal axis, held for a number of Engine frames. Screen runs after every frame so that
 * texts shown only briefly are still gathered. Its result after the last frame is printed. An
 * invalid line prints the usage and runs no frames.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Runs the level on typed commands, one a line, and prints what is on screen after each.
/// </summary>
public static class Program
{
    const string Usage = "commands: left S | right S | wait S (seconds), each may follow jump; or jump alone";

    public static void Main()
    {
        // Makes the invariant culture the default for culture-sensitive formatting, such as the F2
        // in Vector3.ToString, so the printed numbers use a dot whatever the machine's locale.
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
        // Must come before Load, which looks the scene name up in the table that Register fills.
        Scenes.Register();
        Engine.Load("Level");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            bool jump = words.Length > 0 && words[0] == "jump";
            int at = jump ? 1 : 0;
            float seconds = 0;
            float axis = 0;
            // Valid only with exactly two words after the optional jump and a seconds value of
            // zero or more. For example, "jump left 0.5" gives at = 1, three words and seconds
            // 0.5, while "left" alone or "wait -1" fails here.
            bool known = words.Length == at + 2 && float.TryParse(words[at + 1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds) && seconds >= 0;
            if (known && words[at] == "left") axis = -1;
            else if (known && words[at] == "right") axis = 1;
            else if (!(known && words[at] == "wait") && !(jump && words.Length == 1))
            {
                Console.WriteLine(Usage);
                continue;
            }
            Engine.SetAxis(axis);
            if (jump) Engine.Press("Fire1");
            var messages = new List<string>();
            // The frame count is seconds / 0.02 rounded, with at least one frame. "wait 2" runs
            // 100 frames and "left 0.5" runs 25. "left 0.01" gives 0.5, which Math.Round takes to
            // 0, so the minimum of 1 applies.
            for (int frame = Math.Max(1, (int)Math.Round(seconds / Engine.FrameSeconds)); frame > 0; frame--)
            {
                Engine.Step();
                // The string built on each frame is dropped; only the accumulated messages list
                // matters until the final call.
                Screen(messages);
            }
            // Releases the axis so the next command starts from standing still.
            Engine.SetAxis(0);
            Console.WriteLine(Screen(messages));
        }
    }

    /// <summary>
    /// Game time, scene, the HUD's score, lives and day, kids, the player, and the texts of the
    /// messages that were on screen while the command ran.
    /// </summary>
    static string Screen(List<string> messages)
    {
        var hud = new Dictionary<string, string>();
        string player = "-";
        foreach (GameObject o in Engine.Objects)
        {
            string text = o.GetComponent<TextMesh>()?.text ?? o.GetComponent<GUIText>()?.text;
            // HUD objects are kept by name for the figures, never as messages; any other non-empty
            // text is added once, in the order first seen.
            if (o.name.StartsWith("HUD ")) hud[o.name] = text;
            else if (!string.IsNullOrEmpty(text) && !messages.Contains(text)) messages.Add(text);
            if (o.name == "Player") player = o.transform.position.ToString();
        }
        // A HUD object that is absent, or has neither text component, reports "-".
        string Hud(string name) => hud.TryGetValue("HUD " + name, out string value) ? value : "-";
        return string.Format(CultureInfo.InvariantCulture, "t={0:F2} scene={1} score={2} lives={3} day={4} kids={5} player={6} messages: {7}",
            Time.time, Engine.SceneName, Hud("Score"), Hud("Lives"), Hud("Day"), GameObject.FindGameObjectsWithTag("Kid").Length,
            player, string.Join(" | ", messages));
    }
}
