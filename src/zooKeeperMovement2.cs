/*
 * Moves the red-hat zookeeper body right while the shared move flag is set, stopping at x = -14.
 * It snaps the body back to its start position whenever the return flag is raised, then clears
 * that flag.
 */
using UnityEngine;

public class zooKeeperMovement2 : MonoBehaviour {
	public Rigidbody2D zooKeeperRedHat;
	public Rigidbody2D zooKeeperEndPoint;
	public Vector2 startPoint;

	public float moveSpeed;
	public Transform target;
	private Vector3 MovingDirection = Vector3.right;
	// Use this for initialization
	void Start () {
		startPoint = new Vector2(zooKeeperRedHat.position.x, zooKeeperRedHat.position.y);
	}
	void Update () 
    {
 		if(arcadeController.instance.moveZooKeeper){
			if(zooKeeperRedHat.transform.position.x < -14){
				zooKeeperRedHat.transform.Translate(MovingDirection * Time.smoothDeltaTime * 3f);
		 }
		}
		 if(arcadeController.instance.returnZooKeeper){
		 		zooKeeperRedHat.position = startPoint;
		 		arcadeController.instance.returnZooKeeper = false;
		 }
	}
}
