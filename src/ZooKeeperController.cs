/*
 * Walks the zookeeper right while the shared move flag is set, until x reaches -14. After 2.5
 * seconds it plays its animation, and on the next frame it snaps back to its start and clears the
 * move flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ZooKeeperController : MonoBehaviour {
	public Rigidbody2D rbZooKeeper;
	public Vector2 startPoint;
	public Sprite[] sprites;
	private Animator animZooKeeper;
	private Vector3 MovingDirection = Vector3.right;
	bool resetZK;
	bool waitZK;
	
	void Awake () {
		animZooKeeper = GetComponent<Animator> ();
		rbZooKeeper = GetComponent<Rigidbody2D> ();
		resetZK = false;
		// Captured in Awake, so the reset returns the zookeeper to the position it held when the
		// scene loaded.
		startPoint = new Vector2(rbZooKeeper.position.x, rbZooKeeper.position.y);
	}
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		 if(arcadeController.instance.moveZooKeeper){
			if(this.transform.position.x < -14){
				this.transform.Translate(MovingDirection * Time.smoothDeltaTime * 3f);
			}else if(!waitZK){
				// Started once per walk; waitZK is cleared with the reset.
				waitZK = true;
				StartCoroutine(MoveZooKeeper());
			}
			// Reached only while moveZooKeeper stays true; otherwise a pending resetZK waits until
			// the flag is set again.
			if(resetZK == true){
				resetZK = false;
				waitZK = false;
				arcadeController.instance.moveZooKeeper = false;
				rbZooKeeper.position = startPoint;
			}
		}
	}
	IEnumerator MoveZooKeeper(){
				yield return new WaitForSeconds(2.5f);
				resetZK = true;
				animZooKeeper.Play("ZooKeeper");
	}
}
