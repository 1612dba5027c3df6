/*
 * Counts totalTime down by each frame's delta while arcadeController.instance.isBonusRound is true
 * and shows it as minutes:seconds on this GameObject's TextMesh. Each refresh may also start a
 * sound through SoundManager, throttled by nextActionTime and period.
 */
using UnityEngine;

public class BonusTimerController : MonoBehaviour {

    public GameObject guiTimer;
    public float totalTime = 30f;
    public float nextActionTime = 0.1f;
    public float period = 0.1f;
    private static string MAINMENU = "MainMenu";
    // Start is called before the first frame update
    void Start () { }

    // Update is called once per frame
    void Update () {
        if (arcadeController.instance.isBonusRound) {
            totalTime -= Time.deltaTime;
            UpdateLevelTimer (totalTime);
        }
    }

    public void UpdateLevelTimer (float totalSeconds) {
        int minutes = Mathf.FloorToInt (totalSeconds / 60f);
        int seconds = Mathf.RoundToInt (totalSeconds % 60f);

        // Rounding can give 60: 119.6 s is 1 minute and round(59.6) = 60 seconds, so it is shown
        // as 2:00.
        if (seconds == 60) {
            seconds = 0;
            minutes += 1;
        }

        GetComponent<TextMesh> ().text =
            minutes + ":" + seconds.ToString ("00");

        if (Time.time > nextActionTime) {
            nextActionTime = Time.time + period;
            SoundManager.PlayMusic (2, MainMenu.instance.rndGameSounds[1]);
        }

    }
}
