/*
 * Shadow for a TextMesh label: placed once half a unit below guiCopy and one unit lower in z, then
 * copies its text every frame.
 */
using UnityEngine;

public class ScoreShadow : MonoBehaviour {

    public GameObject guiCopy;

    void Awake () {
        // Placed once in Awake, so the shadow does not follow guiCopy if it later moves.
        Vector3 pos = new Vector3(guiCopy.transform.position.x, guiCopy.transform.position.y - 0.5f, guiCopy.transform.position.z - 1);
        transform.position = pos;
    }
	
	// Update is called once per frame
	void Update () {
        GetComponent<TextMesh>().text = guiCopy.GetComponent<TextMesh>().text;
    }
}
