/*
 * Same timed prompt as the TextMesh versions but drawn through a GUIText: blank at first, shown
 * after 0.15 seconds, rewritten every 5.65 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class IntroTXTNovelty : MonoBehaviour
{
    private bool isBlinking;
    // Use this for initialization
    void Start()
    {
        // Needs a GUIText on this object; without one GetComponent returns null and this line
        // throws.
        GetComponent<GUIText>().text = string.Empty;
        isBlinking = true;
        GetComponent<GUIText>().alignment = TextAlignment.Right;
        StartCoroutine(BlinkText());
    }

    // Update is called once per frame
    void Update()
    {

    }
    public IEnumerator BlinkText()
    {
        while (isBlinking)
        {
            yield return new WaitForSeconds(0.15f);
            GetComponent<GUIText>().text = "How Long Can You Survive?";
            yield return new WaitForSeconds(5.5f);

        }
    }
}
