/*
 * Plays clips and fades volume on numbered tracks that the scene sets up. Awake publishes the
 * scene's track list and this instance through statics, so the static calls only work after it has
 * run. Fades are coroutines on this instance that step volume by a fixed amount each frame. Only
 * the last started fade of each kind is remembered for stopping.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays the level's sounds on its tracks (0 music, 1 effects, 2 death and timer sounds) and fades
/// a track in or out, one frame at a time.
/// </summary>
public class SoundManager : MonoBehaviour {

    public List<TrackClass> tracks;
    public static List<TrackClass> trackList;
    public static SoundManager instance;
    static IEnumerator fadeIn;
    static IEnumerator fadeOut;

    void Awake () {
        Debug.Log ("start SoundManager");
        instance = this;
        trackList = tracks;
    }

    public static void PlayMusic (int track, AudioClip clip) {
        AudioSource source = trackList[track].audioSource;
        source.clip = clip;
        // Loop comes from the track's setting each time, so a clip on track 0 loops and the others
        // play once.
        source.loop = trackList[track].loop;
        source.Play ();
    }

    public static void FadeInPublic (int track, float speed, float maxVolume) {
        // Overwrites the stored fade-in, so SetFadeInFalse later stops only the most recent one.
        fadeIn = FadeIn (trackList[track].audioSource, speed, maxVolume);
        instance.StartCoroutine (fadeIn);
    }

    public static void FadeOutPublic (int track, float speed) {
        fadeOut = FadeOut (trackList[track].audioSource, speed);
        instance.StartCoroutine (fadeOut);
    }

    public static void SetFadeInFalse () {
        if (fadeIn != null) {
            instance.StopCoroutine (fadeIn);
        }
    }

    public static void SetFadeOutFalse () {
        if (fadeOut != null) {
            instance.StopCoroutine (fadeOut);
        }
    }

    /// <summary>
    /// Starts from silence and adds speed each frame. For example, speed 0.05 to maxVolume 1 takes
    /// 20 frames. A speed of zero or less never reaches the target, so the routine runs until
    /// stopped.
    /// </summary>
    static IEnumerator FadeIn (AudioSource source, float speed, float maxVolume) {
        source.volume = 0;
        while (source.volume < maxVolume) {
            source.volume += speed;
            if (source.volume > maxVolume) {
                source.volume = maxVolume;
            }
            yield return null;
        }
    }

    /// <summary>
    /// Starts from the current volume and, unlike FadeIn, has no target of its own; it stops at 0.
    /// </summary>
    static IEnumerator FadeOut (AudioSource source, float speed) {
        while (source.volume > 0) {
            source.volume -= speed;
            if (source.volume < 0) {
                source.volume = 0;
            }
            yield return null;
        }
    }
}
