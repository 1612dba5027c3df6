/*
 * Shows a fixed message on this TextMesh 0.15 seconds after start, then rewrites the same text
 * every 5.65 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class IntroTXTMsg : MonoBehaviour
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
        // isBlinking is private and only ever set true, so the loop runs for as long as this
        // component is active.
        while (isBlinking)
        {
            yield return new WaitForSeconds(0.15f);
            GetComponent<TextMesh>().text = "May 28 2016";
            yield return new WaitForSeconds(5.5f);

        }
    }
}
