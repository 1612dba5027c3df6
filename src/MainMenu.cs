using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The menu's object, kept across scene loads: holds the game's sound lists, hands the level's
/// score on to the high-score scene and knows whether the level scene is running.
/// </summary>
public class MainMenu : MonoBehaviour {

    public static MainMenu instance;
    public List<AudioClip> music;
    public List<AudioClip> rndGameSounds;
    public List<AudioClip> deathSounds;
    public List<AudioClip> chimeSounds;
    public List<AudioClip> swooshSounds;
    public int playerOneScore;
    public bool isSceneLEVELActive;

    void Awake () {
        Debug.Log ("start MainMenu");
        if (instance != null && instance != this) {
            Destroy (gameObject);
            return;
        }
        instance = this;
        DontDestroyOnLoad (gameObject);
    }

    public void SetSceneLEVELActiveTrue () {
        isSceneLEVELActive = true;
    }

    public void SetSceneLEVELActiveFalse () {
        isSceneLEVELActive = false;
    }

    public void PlaySFX (int sound) {
        SoundManager.PlayMusic (1, rndGameSounds[sound]);
    }
}
