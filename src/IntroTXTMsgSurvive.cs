/*
 * Right-aligns this TextMesh, leaves it blank for 0.75 seconds, then shows the survival prompt and
 * rewrites it every 6.25 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class IntroTXTMsgSurvive : MonoBehaviour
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
        // Nothing in this class clears isBlinking, so the loop keeps going until the component is
        // disabled or destroyed.
        while (isBlinking)
        {
            yield return new WaitForSeconds(.75f);
            GetComponent<TextMesh>().text = "How Long Can You Survive?";
                yield return new WaitForSeconds(5.5f);

        }
    }
}
