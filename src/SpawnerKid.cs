/*
 * Spawns one wave of random kid prefabs along a line at y 11, playing a swoosh and waiting
 * spawnWait seconds after each; Awake keeps one static instance for other scripts to reach.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SpawnerKid : MonoBehaviour {
	public List<GameObject> kids = null;
	public Rigidbody Spawner;
	public float spawnWait;
	public float startWait;
	public float waveWait;
	public bool spawnActive = false;
	public static SpawnerKid instance;

	void Awake(){
		Debug.Log("start Spawner");
		// A second copy destroys its own object and leaves instance on the first.
		if (instance != null && instance != this){
		         Destroy(this.gameObject);
		         return;
		}
		instance = this;
	}


	void Start () {
		
	}
	

	void Update () {
				
	}

	public void BeginSpawnerPublic(){
		Debug.Log("Begin Spawner");
		spawnActive = true;
		StartCoroutine(BeginSpawner());
	}

	IEnumerator BeginSpawner (){
		while(spawnActive){
			//CONTROL THE AMMOUNT INSTANTIATED HERE
			for(int i = 0; i < arcadeController.instance.GetKidCount(); i++){
					Vector3 popSpawn = getPos();
					Spawner.position = popSpawn;
					Quaternion currentRotation = Spawner.rotation;
					currentRotation.y = 90;
					GameObject kid = Instantiate (getKid (),
					                     popSpawn,
					                     currentRotation);
					SoundManager.PlayMusic (1, MainMenu.instance.swooshSounds [0]);
					yield return new WaitForSeconds (spawnWait);
					
				}
				
			// Cleared after the for loop, so each BeginSpawnerPublic call runs exactly one wave.
			spawnActive = false;
		}
			
	}

	GameObject getKid(){
		GameObject[] objArray = kids.ToArray();
		var kid = objArray[Random.Range(0, objArray.Length)];
		return kid;
	}

	Vector3 getPos(){
		// The integer Range excludes its max, so x is a whole number from -18 to 17.
		int randPos = Random.Range (-18, 18);
		Vector3 tempPos = new Vector3 (randPos, 11.0f, 1.0f);
		return tempPos;
	}
}
