using UnityEngine;

public class TreasureTrigger2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter2D(Collider2D other){
		// Pays out only when trigger 1 was hit recently, then clears that flag so one pass drops
		// one computer.
		if(other.tag == "Player"
			&& arcadeController.instance.GetDidHKHitTreasureTrigger1() 
		){
				arcadeController.instance.SetDidHKHitTreasureTrigger1False();
				SpawnerFruit.instance.DropComputer();
		}
	}
}
