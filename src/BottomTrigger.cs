using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Opens a short pizza-drop window each time the player enters; the flag itself lives on
/// arcadeController.
/// </summary>
public class BottomTrigger : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D other)
    {

        if (other.tag == "Player")
        {
            arcadeController.instance.SetCanDropPizzaTrue();
            StartCoroutine(ResetPizzaTriggerCORU());
        }
    }


    //coroutine for timing to set pizza drop to false after the player enters the trigger
    IEnumerator ResetPizzaTriggerCORU()
    {
        // The window closes 0.535 s after entry, and every entry starts its own timer.
        yield return new WaitForSeconds(0.5350f);
        arcadeController.instance.SetCanDropPizzaFalse();

    }
}
