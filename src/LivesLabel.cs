using UnityEngine;

public class LivesLabel : MonoBehaviour 
{
	// Update is called once per frame
	void Update () 
	{
        // GUIText counterpart of LivesTextController, refreshed every frame.
        GetComponent<GUIText>().text = string.Empty + arcadeController.instance.getLives();
	}
}
