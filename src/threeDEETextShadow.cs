/*
 * Places this text as a drop shadow offset down-right of guiCopy and one unit behind it, using a
 * larger offset for font size 30 or more, and copies guiCopy's text every frame.
 */
using UnityEngine;

public class threeDEETextShadow : MonoBehaviour {
	public GameObject guiCopy;
	public float magicNumber;

	void Awake(){
		if(GetComponent<TextMesh>().fontSize < 30){
			magicNumber = 0.025f;
		}
		else{
			magicNumber = 0.0825f;
		}
		Vector3 pos = new Vector3(guiCopy.transform.position.x + magicNumber, guiCopy.transform.position.y - magicNumber, guiCopy.transform.position.z + 1);
		this.transform.position = pos;
	}

	void Update () {
		this.GetComponent<TextMesh>().text = guiCopy.GetComponent<TextMesh>().text;
	}
}
