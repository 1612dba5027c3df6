/*
 * Shows the saved count of kids avoided on a GUIText, first after 0.15 seconds and then every 5.65
 * seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class KidsTextController : MonoBehaviour
{

    private bool isBlinking;
    // Use this for initialization
    void Start()
    {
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

        // Read once when the coroutine starts, so the label keeps this value while it runs; a
        // missing key gives 0.
        int kidsInCaveLocal = PlayerPrefs.GetInt("PlayerKidInCave");
        while (isBlinking)
        {
            yield return new WaitForSeconds(.15f);
            GetComponent<GUIText>().text = "Kids Avoided: " + kidsInCaveLocal;
            yield return new WaitForSeconds(5.5f);

        }
    }
}
