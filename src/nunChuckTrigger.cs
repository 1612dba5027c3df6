/*
 * Drop trigger: when the player enters it and arcadeController allows a drop, SpawnerFruit drops
 * nunchucks and the permission is cleared, so each permission gives one drop.
 */
using UnityEngine;

public class nunChuckTrigger : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    private void OnTriggerEnter2D(Collider2D other)
    {
        Debug.Log("DROP CHUCKS HERE");
        Debug.Log(arcadeController.instance.GetCanDropChucks());
        if ( (other.tag == "Player") &&(arcadeController.instance.GetCanDropChucks()))
        {
            Debug.Log("DROP CHUCKS HERE");

            SpawnerFruit.instance.DropNunChucks();
            // Cleared right after dropping, so further entries do nothing until the flag is set
            // again.
            arcadeController.instance.SetCanDropChucksFalse();

        }
    }
}
