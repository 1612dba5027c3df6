/*
 * Sets the shared treasure-trigger flag when the player enters and clears it 0.5125 s later, so a
 * second trigger checking that flag only counts hits within that window.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TreasureTrigger1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	IEnumerator ResetTreasureTriggerCORU(){
			yield return new WaitForSeconds(0.5125f);
			arcadeController.instance.SetDidHKHitTreasureTrigger1False();
	}
	void OnTriggerEnter2D(Collider2D other){
		if(other.tag == "Player"
		){
			arcadeController.instance.SetDidHKHitTreasureTrigger1True();
			 StartCoroutine(ResetTreasureTriggerCORU());
		}
	}
}
