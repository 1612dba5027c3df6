using UnityEngine;

public class NextDayTextController : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Rebuilt every frame, so the day shown always matches the controller.
		GetComponent<TextMesh>().text = "Day: " + arcadeController.instance.getCurrentDay();
	}
}
