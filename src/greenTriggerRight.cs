/*
 * Mirror of the left green trigger. Leaving it arms the left green flag for 1.5125 seconds, and
 * entering it while the right green flag is armed clears that flag and starts a green potion drop.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class greenTriggerRight : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    IEnumerator ResetLeftTriggerCORU()
    {
        yield return new WaitForSeconds(1.5125f);
        arcadeController.instance.SetCanDropGreenLeftFalse();
    }

    void OnTriggerEnter2D(Collider2D other)
    {

        if (other.tag == "Player")
        {
            // An armed flag is needed for this entry to drop, and clearing it first limits each
            // arming to one drop.
            if (arcadeController.instance.GetCanDropGreenRight())
            {
                arcadeController.instance.SetCanDropGreenRightFalse();
                StartCoroutine(SpawnerFruit.instance.DropGreenPotion());

            }

        }
    }

    void OnTriggerExit2D(Collider2D other)
    {

        if (other.tag == "Player")
        {
            arcadeController.instance.SetCanDropGreenLeftTrue();
            StartCoroutine(ResetLeftTriggerCORU());

        }
    }
}
