using UnityEngine;

/// <summary>
/// Drives one platform: side to side on normal days after day 2, up and down three times faster in
/// the bonus round. The first instance to wake stays the static instance.
/// </summary>
public class MovingPlatformController : MonoBehaviour {

    public float speed;
    public Vector3 HomePosition;
    public static MovingPlatformController instance;

	public Vector3 MovingDirectionHorizontal = Vector3.right;
	public Vector3 MovingDirectionVertical = Vector3.up;

	void Awake () {
        Debug.Log("start MovingPlatformController");

        // A second copy destroys its own object and leaves instance on the first.
        if (instance != null && instance != this)
        {
            Destroy(this.gameObject);
            return;
        }

        instance = this;
    }

    void Start () {
        Debug.Log("Moving Direction X: " + MovingDirectionHorizontal.x);
        // Captured once at start, so SetInHomeSpot returns the platform here.
        HomePosition = transform.position;
    }

    void FixedUpdate () {
        
    }

    public void SetInHomeSpot()
    {
        transform.position = HomePosition;
    }

    
    void Update ()
    {

        if (arcadeController.instance.isBonusRound == false)
        {
            if (arcadeController.instance.getCurrentDay() > 2)
            {
                transform.Translate(MovingDirectionHorizontal * Time.smoothDeltaTime * speed);
                // Turns back past x -3 and past 3, so the platform goes side to side.
                if (transform.position.x < -3)
                {
                    MovingDirectionHorizontal.x = 1;
                }
                if (transform.position.x > 3)
                {
                    MovingDirectionHorizontal.x = -1;
                }

            }
        }
        else
        {
            transform.Translate(MovingDirectionVertical * Time.smoothDeltaTime * speed * 3);
            // Bounces between y -2 and 16; the travel speed is speed times 3.
            if (transform.position.y < -2)
            {
                MovingDirectionVertical.y = 1;
            }
            if (transform.position.y > 16)
            {
                MovingDirectionVertical.y = -1;
            }
        }

		 
        
        
    }

	
}
