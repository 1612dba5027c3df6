/*
 * Shadow for a GUIText label: placed once just below guiCopy and one unit lower in z, then copies
 * its text every frame.
 */
using UnityEngine;

public class ScoreOverheadShadow : MonoBehaviour {

    public GameObject guiCopy;

    void Awake () {
        Vector3 pos = new Vector3(guiCopy.transform.position.x, guiCopy.transform.position.y - 0.0025f, guiCopy.transform.position.z - 1);
        transform.position = pos;
    }
	
	// Update is called once per frame
	void Update () {
        // The text is copied every frame, so the shadow shows changes to guiCopy on the next
        // frame.
        GetComponent<GUIText>().text = guiCopy.GetComponent<GUIText>().text;
    }
}
