/*
 * Shows the saved item count on a GUIText. After an initial 0.75-second blank it refreshes the
 * count from PlayerPrefs every 6.25 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ItemsTextController : MonoBehaviour
{

    private bool isBlinking;
    private int itemsLocal;

    // Use this for initialization
    void Start()
    {
        GetComponent<GUIText>().text = string.Empty;
        isBlinking = true;
        itemsLocal = 0;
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
            yield return new WaitForSeconds(.75f);
            // Read again on each pass, so a value saved while the label is up appears at the next
            // refresh; a missing key reads as 0.
            itemsLocal = PlayerPrefs.GetInt("PlayerItemsCollected");
            GetComponent<GUIText>().text = "Items Collected: " + itemsLocal;
            yield return new WaitForSeconds(5.5f);

        }
    }
}
