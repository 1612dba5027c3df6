/*
 * Asks the fruit spawner for an easter egg when the player enters, at most once per entry.
 */
using UnityEngine;
public class EasterEgg : MonoBehaviour {

    bool canEnter;

	// Use this for initialization
	void Start () 
    {
        canEnter = true;
	}
	
	// Update is called once per frame
	void Update () 
    {
		
	}

    void  OnTriggerEnter2D(Collider2D other) 
    {

        if(other.tag == "Player" && canEnter == true)
        {
            canEnter = false;
            Debug.Log("Easter Egg Hit!!!");
            Debug.Log(other.tag);
            SpawnerFruit.instance.DropEasterEgg();
        } 
    }

    void OnTriggerExit2D(Collider2D other)
    {
        // Any collider leaving re-arms the trigger, not only the player.
        canEnter = true;
    }
}
