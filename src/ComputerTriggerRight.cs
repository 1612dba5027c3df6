/*
 * Mirror of the left trigger. Leaving it arms the left drop flag for 0.5125 seconds, and entering
 * it while the right flag is armed clears that flag and starts a green potion drop.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ComputerTriggerRight : MonoBehaviour {

    // Use this for initialization
    void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    IEnumerator ResetLeftTriggerCORU()
    {
        yield return new WaitForSeconds(0.5125f);
        arcadeController.instance.SetCanDropLeftFalse();
    }

    void OnTriggerEnter2D(Collider2D other)
    {

        if (other.tag == "Player")
        {
            if (arcadeController.instance.GetCanDropRight())
            {
                arcadeController.instance.SetCanDropRightFalse();
                // The coroutine runs on this component, so it stops if this object is disabled or
                // destroyed.
                StartCoroutine(SpawnerFruit.instance.DropGreenPotion());

            }
           
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {

        if (other.tag == "Player")
        {
            arcadeController.instance.SetCanDropLeftTrue();
             StartCoroutine(ResetLeftTriggerCORU());

        }
    }
}
