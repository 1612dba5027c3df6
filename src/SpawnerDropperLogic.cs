using UnityEngine;

public class SpawnerDropperLogic : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Entering this trigger currently has no effect.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other)
	{

		
	}
}
