using UnityEngine;

/// <summary>
/// Keeps the ten best scores in PlayerPrefs (HighScore0 best to HighScore9) and, when the
/// high-score scene wakes, puts the score handed on by MainMenu in its place.
/// </summary>
public class HighScoreController : MonoBehaviour {

    public static HighScoreController instance;
    public bool IsOnHighScoreList;

    void Awake () {
        Debug.Log ("start HighScoreController");
        instance = this;
        int score = MainMenu.instance.playerOneScore;
        IsOnHighScoreList = false;
        for (int place = 0; place < 10; place++) {
            if (score > PlayerPrefs.GetInt ("HighScore" + place)) {
                // The lower scores move down one place and the tenth drops off.
                for (int lower = 9; lower > place; lower--) {
                    PlayerPrefs.SetInt ("HighScore" + lower, PlayerPrefs.GetInt ("HighScore" + (lower - 1)));
                }
                PlayerPrefs.SetInt ("HighScore" + place, score);
                IsOnHighScoreList = true;
                break;
            }
        }
    }
}
