/*
 * A player trigger drops a green potion while the shared top-left flag is set, and on exit opens
 * the top-right flag for 0.5125 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TopTriggerLeft : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	IEnumerator ResetRightTriggerCORU(){
			yield return new WaitForSeconds(0.5125f);
			arcadeController.instance.SetCanDropTOPRightFalse();
	}

	void OnTriggerEnter2D(Collider2D other){
		if(other.tag == "Player" && arcadeController.instance.GetCanDropTOPLeft()){
			// Cleared first, so re-entering drops nothing until the right trigger's exit sets it
			// again.
			arcadeController.instance.SetCanDropTOPLeftFalse();
			StartCoroutine(SpawnerFruit.instance.DropGreenPotion());
		}
	}
	void OnTriggerExit2D(Collider2D other){
		if(other.tag == "Player"){
			arcadeController.instance.SetCanDropTOPRightTrue();
			StartCoroutine(ResetRightTriggerCORU());
		}
	}
}
