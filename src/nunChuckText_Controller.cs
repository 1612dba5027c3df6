using UnityEngine;

public class nunChuckText_Controller : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Concatenating with an empty string turns the count into text.
		GetComponent<TextMesh>().text = string.Empty + arcadeController.instance.GetNunChuckCount();
	}
}
