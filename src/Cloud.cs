using UnityEngine;

public class Cloud : MonoBehaviour {

    public Rigidbody2D rbCloud;
    public Vector2 startPoint;
    public float speed = 1f;
    Vector3 MovingDirection = Vector3.right;
    // Start is called before the first frame update
    void Start () {
        rbCloud = GetComponent<Rigidbody2D> ();

        startPoint = rbCloud.position;
        // Respawn x is fixed at 23.5 while keeping the cloud's own height.
        startPoint = new Vector2 (23.5f, rbCloud.position.y);
    }

    // Update is called once per frame
    void Update () {

        // Dividing by -4 turns right into left at a quarter unit per second.
        rbCloud.transform.Translate (MovingDirection * Time.smoothDeltaTime / -4);

        if (-30f > rbCloud.transform.position.x) {
            rbCloud.transform.position = startPoint;
        }

    }
}
