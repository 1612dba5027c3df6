/*
 * Draws a shadow for another GUIText: placed once in Awake 0.0125 below guiCopy and one unit lower
 * on z, then copying its text every frame.
 */
using UnityEngine;

public class DaysLabelShadow : MonoBehaviour {

	public GameObject guiCopy;

	void Awake () 
	{
		Vector3 pos = new Vector3(guiCopy.transform.position.x, guiCopy.transform.position.y-.0125f, guiCopy.transform.position.z-1);
		transform.position = pos;
	}
	
	// Update is called once per frame
	void Update () 
	{
		GetComponent<GUIText>().text = guiCopy.GetComponent<GUIText>().text;
	}
}
