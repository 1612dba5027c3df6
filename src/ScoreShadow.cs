using UnityEngine;

public class ScoreShadow : MonoBehaviour {

    public GameObject guiCopy;

    void Awake () {
        Vector3 oldPos = transform.position;
        // Offset half a unit down and one unit nearer in z from the copied text.
        oldPos = new Vector3(guiCopy.transform.position.x, guiCopy.transform.position.y - 0.5f, guiCopy.transform.position.z - 1);
        transform.position = oldPos;
    }
	
	// Update is called once per frame
	void Update () {
        // Mirrors the source TextMesh every frame.
        GetComponent<TextMesh>().text = guiCopy.GetComponent<TextMesh>().text;
    }
}
