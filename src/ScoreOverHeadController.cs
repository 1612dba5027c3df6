/*
 * Floating score label: each frame it sets its GUIText to 200 and moves itself upward by speed
 * units per second along the y axis.
 */
using UnityEngine;

public class ScoreOverHeadController : MonoBehaviour {

    public Rigidbody2D rbTextObject;

    public float speed;

  
    Vector3 startPos;
    Vector3 toPos;

    Vector3 MovingDirection = Vector3.up; 

	// Use this for initialization
	void Start () {
        rbTextObject = GetComponent<Rigidbody2D>();
	}
	
	// Update is called once per frame
	void Update () {

        Debug.Log("HERE IS THE OH SCORE");

        GetComponent<GUIText>().text = "200";

        // Time.smoothDeltaTime makes the rise follow time rather than frame count.
        rbTextObject.transform.Translate(MovingDirection * Time.smoothDeltaTime * speed);
    }
}
