/*
 * Shows the survival bonus in a right-aligned TextMesh that starts blank, and refreshes it once
 * every 6.25 seconds (0.75 plus 5.5) while isBlinking stays true.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BonusTextController : MonoBehaviour
{
bool isBlinking;

	// Use this for initialization
	void Start () {
		GetComponent<TextMesh>().text = string.Empty;
		isBlinking = true;
		GetComponent<TextMesh>().alignment = TextAlignment.Right;
		StartCoroutine(BlinkText());
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	 public IEnumerator BlinkText()
    {
        while (isBlinking)
        {
            yield return new WaitForSeconds(.75f);
            // A positive bonus is added to the score on each cycle and plays a chime; a bonus of
            // zero or less only plays a different sound, and the text still shows the value.
            if(arcadeController.instance.GetSurvivalBonus()>0){
            SoundManager.PlayMusic(1, MainMenu.instance.chimeSounds[2]);
            arcadeController.instance.addToScore(arcadeController.instance.GetSurvivalBonus());
            }else{
            SoundManager.PlayMusic(1, MainMenu.instance.rndGameSounds[3]);
            }
            GetComponent<TextMesh>().text = string.Empty + arcadeController.instance.GetSurvivalBonus();
            yield return new WaitForSeconds(5.5f);
        }
    }
}
