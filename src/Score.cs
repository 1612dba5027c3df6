using UnityEngine;

public class Score : MonoBehaviour {

	// Update is called once per frame
	void Update () {

		// Shows the raw score number as text every frame.
		GetComponent<TextMesh>().text = string.Empty + arcadeController.instance.getScore();
	}
}
