/*
 * When the player enters while the shared pizza flag is set, drops one pizza, clears that flag,
 * and opens the chucks flag for 1.82535 seconds before a coroutine clears it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class topChuckTrigger : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter2D(Collider2D other){
		if(other.tag == "Player" 
			&& arcadeController.instance.GetCanDropPizza()
			){
				SpawnerFruit.instance.DropPizza();
				arcadeController.instance.SetCanDropChucksTrue();
				StartCoroutine(ResetChucksTriggerCORU());
				// Cleared after the drop, so further entries drop nothing until other code sets
				// the flag again.
				arcadeController.instance.SetCanDropPizzaFalse();
				Debug.Log("TOP TRIGGER CHUCKS: ");
				Debug.Log(arcadeController.instance.GetCanDropChucks());
			}
	}
	IEnumerator ResetChucksTriggerCORU(){
		Debug.Log("COOR RESET CHUCKS: ");
		Debug.Log(arcadeController.instance.GetCanDropChucks());
		yield return new WaitForSeconds(1.82535f);
		arcadeController.instance.SetCanDropChucksFalse();
		Debug.Log("COOR RESET CHUCKS: ");
		Debug.Log(arcadeController.instance.GetCanDropChucks());
	}
}
