/*
 * Clears a right-aligned TextMesh and, after 0.15 seconds, writes a fixed warning into it. While
 * isBlinking stays true the loop rewrites the same text every 5.65 seconds, so it looks static
 * after the first pass.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class avoidTXTController : MonoBehaviour {
bool isBlinking;
	// Use this for initialization
	void Start () {
		GetComponent<TextMesh>().text = string.Empty;
		isBlinking = true;
		GetComponent<TextMesh>().alignment = TextAlignment.Right;
		StartCoroutine(BlinkText());
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	 public IEnumerator BlinkText()
    {
        while (isBlinking)
        {
            yield return new WaitForSeconds(0.15f);
            GetComponent<TextMesh>().text = "Avoid Kids!";
           
            yield return new WaitForSeconds(5.5f);
        }
    }
}
