using UnityEngine;

public class TreasureTextController : MonoBehaviour {
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
			// Redraws the treasure count every frame.
			this.GetComponent<TextMesh>().text = string.Empty + arcadeController.instance.GetTreasureCount();
	}
}
