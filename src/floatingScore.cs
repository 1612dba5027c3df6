/*
 * Moves this object up at speed units per second and each frame sets the assigned TextMesh to the
 * object's name. localTxtObj must be set in the Inspector, since Start only fetches the body.
 */
using UnityEngine;

public class floatingScore : MonoBehaviour
{
    public Rigidbody2D rbTextObject;
    private Vector3 MovingDirection = Vector3.up;
    public TextMesh localTxtObj;
    public float speed;
    private Vector3 startPos;
    private Vector3 toPos;


    // Use this for initialization
    void Start()
    {

        rbTextObject = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        rbTextObject.transform.Translate(MovingDirection * Time.smoothDeltaTime * speed);
        localTxtObj.text = rbTextObject.name;

    }

}
