/*
 * Counts a 59-second level timer down every frame and shows its seconds, as two digits, on this
 * object's TextMesh, or blank while the high-score flag is false.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TimerController : MonoBehaviour
{
    public GameObject guiTimer;
	float totalTime = 59;
	static string MAINMENU = "MainMenu";
	void Start()
	{
	}

	void Update()
	{
		totalTime -= Time.deltaTime;
        UpdateLevelTimer(totalTime);
    }

	 public void UpdateLevelTimer(float totalSeconds)
     {
         int minutes = Mathf.FloorToInt(totalSeconds / 60f);
         int seconds = Mathf.RoundToInt(totalSeconds % 60f);
         string formatedSeconds = seconds.ToString();
         if(seconds == 60){
				seconds = 0;
				minutes++;
			}
         // Remaining time under 0.5 s rounds to 0, for example 0.4, which ends the level and loads
         // the main menu.
         if(seconds == 0){
			MainMenu.instance.SetSceneLEVELActiveFalse();			 	
         	SceneManager.LoadScene(MAINMENU);
		}

         if(!HighScoreController.instance.IsOnHighScoreList){
         	this.GetComponent<TextMesh>().text = string.Empty;
         }else{
         	this.GetComponent<TextMesh>().text = seconds.ToString("00");
		 }
     }
}
