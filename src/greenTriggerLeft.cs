/*
 * Pairs with the right green trigger. Leaving this one arms the right green flag for 1.5125
 * seconds, and entering it with the left green flag armed clears that flag and drops a green
 * potion.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class greenTriggerLeft : MonoBehaviour {

    // Use this for initialization
    void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    IEnumerator ResetRightTriggerCORU()
    {
        // If the player reaches the other trigger after this delay, its flag is already false and
        // nothing drops.
        yield return new WaitForSeconds(1.5125f);
        arcadeController.instance.SetCanDropGreenRightFalse();
    }

    void OnTriggerEnter2D(Collider2D other)
    {

        if (other.tag == "Player")
        {
            if (arcadeController.instance.GetCanDropGreenLeft())
            {
                arcadeController.instance.SetCanDropGreenLeftFalse();
                StartCoroutine(SpawnerFruit.instance.DropGreenPotion());

            }

        }
    }

    void OnTriggerExit2D(Collider2D other)
    {

        if (other.tag == "Player")
        {
            arcadeController.instance.SetCanDropGreenRightTrue();
            StartCoroutine(ResetRightTriggerCORU());

        }
    }

}
