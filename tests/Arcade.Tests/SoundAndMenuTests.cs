/*
 * Covers sound and the menu across scenes. Level music starts on clip 2 of the menu's list,
 * switches to clip 0 and fades in by 0.1 a frame to 1. A death plays death sound 0, silences the
 * music, then plays death sound 1 while the music climbs again. Two tests seed ten high scores in
 * PlayerPrefs, end the game with a set score, and check whether it enters the sorted list and
 * whether the HighScore timer returns to the menu. MainMenu.instance stays the same object
 * throughout.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class SoundAndMenuTests
{
    [Fact]
    public void MusicFadesInOnDayOneAndDeathFadesItOut()
    {
        Level.Start();
        // Track 0 carries the music and track 2 the death sounds.
        AudioSource music = SoundManager.trackList[0].audioSource, death = SoundManager.trackList[2].audioSource;
        Assert.Equal(MainMenu.instance.music[2], music.clip);
        Assert.True(Level.RunUntil(() => music.clip == MainMenu.instance.music[0], 6));
        var volumes = new List<float>();
        for (int i = 0; i < 10; i++) { volumes.Add(music.volume); Engine.Step(); }
        // The first frame after the switch is already at 0.1, so ten frames reach 1.
        Assert.Equal(0.1f, volumes[0], 3);
        for (int i = 1; i < 10; i++) Assert.Equal(volumes[i - 1] + 0.1f, volumes[i], 3);
        Assert.Equal(1f, music.volume, 3);
        Assert.True(music.isPlaying && music.loop);

        Assert.True(Level.RunUntil(() => !Level.Alive, 40));
        Assert.Equal(MainMenu.instance.deathSounds[0], death.clip);
        Assert.True(death.isPlaying);
        Assert.Equal(0f, music.volume);
        // The death's fade in was stopped by the fade out: only the zoo keeper's new one climbs.
        Engine.Step();
        Engine.Step();
        Assert.Equal(MainMenu.instance.deathSounds[1], death.clip);
        // After these two steps the music reads 0.02, not the 0.1 steps of the day-one fade.
        Assert.Equal(0.02f, music.volume, 4);
    }

    [Fact]
    public void GameOverHandsTheScoreToTheHighScoreListThenTheTimerReturnsToTheMenu()
    {
        Level.Start();
        MainMenu menu = MainMenu.instance;
        Assert.True(menu.isSceneLEVELActive);
        // Keys HighScore0 to HighScore9 hold 10000 down to 1000 in steps of 1000.
        for (int i = 0; i < 10; i++) PlayerPrefs.SetInt("HighScore" + i, 10000 - 1000 * i);
        Assert.True(Level.RunUntil(() => Level.Alive, 4));
        arcadeController.instance.addToScore(6500);
        arcadeController.instance.RemoveEveryLife();
        Assert.True(Level.RunUntil(() => Engine.SceneName == "HighScore", 8));
        Engine.Step();
        float loaded = Time.time;
        Assert.Same(menu, MainMenu.instance);
        Assert.Equal(6500, menu.playerOneScore);
        Assert.True(HighScoreController.instance.IsOnHighScoreList);
        // 6500 goes between 7000 and 6000, and 1000 drops off the end.
        int[] expected = { 10000, 9000, 8000, 7000, 6500, 6000, 5000, 4000, 3000, 2000 };
        for (int i = 0; i < 10; i++) Assert.Equal(expected[i], PlayerPrefs.GetInt("HighScore" + i));
        Assert.True(menu.isSceneLEVELActive);

        Level.Run(1.1f);
        // The timer reads 58 after 1.1 seconds and counts down one a second; the menu returns
        // about 58.5 seconds after the scene loads.
        Assert.Equal("58", Level.Text("Timer"));
        Level.Run(1);
        Assert.Equal("57", Level.Text("Timer"));
        Assert.True(Level.RunUntil(() => Engine.SceneName == "MainMenu", 58));
        Assert.InRange(Time.time - loaded, 58.4f, 58.6f);
        Assert.Same(menu, MainMenu.instance);
        Assert.False(menu.isSceneLEVELActive);
    }

    [Fact]
    public void ScoreBelowTheListLeavesItAndTheTimerBlank()
    {
        Level.Start();
        for (int i = 0; i < 10; i++) PlayerPrefs.SetInt("HighScore" + i, 10000 - 1000 * i);
        Assert.True(Level.RunUntil(() => Level.Alive, 4));
        arcadeController.instance.addToScore(500);
        arcadeController.instance.RemoveEveryLife();
        Assert.True(Level.RunUntil(() => Engine.SceneName == "HighScore", 8));
        Engine.Step();
        Level.Run(2);
        Assert.False(HighScoreController.instance.IsOnHighScoreList);
        for (int i = 0; i < 10; i++) Assert.Equal(10000 - 1000 * i, PlayerPrefs.GetInt("HighScore" + i));
        // A score too low for the list leaves it unchanged and the timer text empty.
        Assert.Equal("", Level.Text("Timer"));
    }
}
