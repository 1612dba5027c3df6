/*
 * Works with its mirror trigger as a pair. Leaving this trigger arms the right-side drop flag for
 * 0.5125 seconds, and entering it while the left flag is armed spends that flag and starts a green
 * potion drop.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ComputerTriggerLeft : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    IEnumerator ResetRightTriggerCORU()
    {
        yield return new WaitForSeconds(0.5125f);
        arcadeController.instance.SetCanDropRightFalse();
    }

    /// <summary>
    /// Clearing the flag before starting the drop keeps a second entry in the same window from
    /// dropping twice.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {

        if (other.tag == "Player")
        {
            if (arcadeController.instance.GetCanDropLeft())
            {
                arcadeController.instance.SetCanDropLeftFalse();
                StartCoroutine(SpawnerFruit.instance.DropGreenPotion());

            }
            
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {

        if (other.tag == "Player")
        {
            arcadeController.instance.SetCanDropRightTrue();
            StartCoroutine(ResetRightTriggerCORU());

        }
    }

}
