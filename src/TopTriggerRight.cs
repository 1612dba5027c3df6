/*
 * Entering drops a green potion while the top-right flag is set and, while the pizza flag is set,
 * drops a pizza and opens the chucks flag for 1.82535 seconds. Leaving opens the top-left flag for
 * 1.5125 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TopTriggerRight : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	IEnumerator ResetLeftTriggerCORU(){
			yield return new WaitForSeconds(1.5125f);
			arcadeController.instance.SetCanDropTOPLeftFalse();
	}

	IEnumerator ResetAroundTheWorldCORU(){
			yield return new WaitForSeconds(2f);
	}

	void OnTriggerEnter2D(Collider2D other){
		if(other.tag == "Player" 
			&& arcadeController.instance.GetCanDropTOPRight()
			){
				StartCoroutine(SpawnerFruit.instance.DropGreenPotion());
				arcadeController.instance.SetCanDropTOPRightFalse();
			}
			// Checked on its own, apart from the potion branch, so one entry can drop both a
			// potion and a pizza.
			if(other.tag == "Player" && arcadeController.instance.GetCanDropPizza()){
				SpawnerFruit.instance.DropPizza();
				arcadeController.instance.SetCanDropChucksTrue();
				StartCoroutine(ResetChucksTriggerCORU());
				arcadeController.instance.SetCanDropPizzaFalse();
				Debug.Log("TOP TRIGGER CHUCKS: ");
				Debug.Log(arcadeController.instance.GetCanDropChucks());
			}	
	}
	void OnTriggerExit2D(Collider2D other){
		if(other.tag == "Player"){
			// The left trigger can drop only within 1.5125 s after the player leaves here, until
			// ResetLeftTriggerCORU clears the flag.
			arcadeController.instance.SetCanDropTOPLeftTrue();
			StartCoroutine(ResetLeftTriggerCORU());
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
