using UnityEngine;

public class Pizza_Text_Controller : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Refreshed every frame from the pizza counter.
		GetComponent<TextMesh>().text = string.Empty + arcadeController.instance.GetPizzaCount();
	}
}
