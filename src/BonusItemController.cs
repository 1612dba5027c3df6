using UnityEngine;

public class BonusItemController : MonoBehaviour {
public bool hitTheGround;

	// Use this for initialization
	void Start () {
		hitTheGround=false;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// The name change to itemOnGround happens on the first collision with an object tagged ground,
	/// and the flag never clears here.
	/// </summary>
	void OnCollisionEnter2D(Collision2D coll) {
		if(coll.collider.tag == "ground"){
			hitTheGround = true;
			Debug.Log("HIT THE GROUND");
			name="itemOnGround"; 
			Debug.Log(name);
		}
	}

	void FixedUpdate () {
		
	}
}
