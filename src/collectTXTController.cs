/*
 * Right-aligns this TextMesh and keeps it blank for 0.75 seconds. It then shows the collect prompt
 * and rewrites it every 6.25 seconds while the component is active.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class collectTXTController : MonoBehaviour
{
    private bool isBlinking;
    // Use this for initialization
    void Start()
    {
        GetComponent<TextMesh>().text = string.Empty;
        isBlinking = true;
        GetComponent<TextMesh>().alignment = TextAlignment.Right;
        StartCoroutine(BlinkText());
    }

    // Update is called once per frame
    void Update()
    {

    }
    public IEnumerator BlinkText()
    {
        // The flag is never cleared in this class, so the loop has no exit of its own.
        while (isBlinking)
        {
            yield return new WaitForSeconds(.75f);
            GetComponent<TextMesh>().text = "Collect Fruit!";
            yield return new WaitForSeconds(5.5f);

        }
    }
}
