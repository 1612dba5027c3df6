/*
 * Moves a kid leftward at a fixed speed and plays its walk frames only while it stands on
 * something. It wraps to the far edge when it passes x 17 or -17. Collisions with players, other
 * kids and pickups are switched off on first contact, so kids walk through them and only other
 * surfaces change the grounded flag.
 */
using UnityEngine;

public class KidMovement : MonoBehaviour
{

    public Rigidbody2D rbKid;
    private Vector3 MovingLeft = Vector3.left;
    public float speed;

    /// <summary>
    /// Static, so every kid using this script shares one value and each Start sets it true again.
    /// </summary>
    public static bool loop;
    public float frameSeconds;
    private SpriteRenderer spr;

    public Sprite[] sprites;
    private int frame;
    private float deltaTime;
    private bool grounded;
    // Use this for initialization
    void Start()
    {
        spr = GetComponent<SpriteRenderer>();
        rbKid = GetComponent<Rigidbody2D>();
        loop = true;
        grounded = false;
    }

    // Update is called once per frame
    void Update()
    {
        deltaTime += Time.deltaTime;



        // Leftover time carries over: frameSeconds of 0.1 with 0.25 s stored advances two frames
        // and keeps 0.05 s. A frameSeconds of zero or less would keep this loop from ending.
        while (deltaTime >= frameSeconds)
        {
            deltaTime -= frameSeconds;
            frame++;
            if (loop)
            {
                frame %= sprites.Length;
            }

            else if (frame >= sprites.Length)
            {
                frame = sprites.Length - 1;
            }
        }


        if (grounded == true)
        {
            // frame is within range here because the step loop wraps or clamps it against the
            // sprite count.
            spr.sprite = sprites[frame];
        }
        else
        {
            spr.sprite = sprites[0];
        }

        //Comment out to remvoe movement
        rbKid.transform.Translate(MovingLeft * Time.smoothDeltaTime * speed);

        //wrap around to the other side of the screen

        Vector2 TopPosition = new Vector2(-16, rbKid.position.y);
        Vector2 MidPosition = new Vector2(-16, rbKid.position.y);
        Vector2 BottomPosition = new Vector2(-16, rbKid.position.y);

        // Whichever branch runs, a kid past x 17 is placed at x -16 with its height unchanged, one
        // unit inside the other edge, so it is not wrapped back on the next check.
        if (rbKid.position.x >= 17 && rbKid.position.y <= -1.5)
        {
            Debug.Log("Bottom:");
            rbKid.position = BottomPosition;
        }

        else if (rbKid.position.x >= 17 && (rbKid.position.y <= 1 || rbKid.position.y >= -1))
        {
            Debug.Log("Middle:");
            rbKid.position = MidPosition;

        }
        else if (rbKid.position.x >= 17 && rbKid.position.y >= 3)
        {
            Debug.Log("Top:");
            rbKid.position = TopPosition;
        }



        Vector2 ResetTopPosition = new Vector2(16, rbKid.position.y);
        Vector2 ResetMidPosition = new Vector2(16, rbKid.position.y);
        Vector2 ResetBottomPosition = new Vector2(16, rbKid.position.y);

        // Checked after the right-edge wrap, on the updated position; a kid past x -17 lands at x
        // 16 at the same height.
        if (rbKid.position.x <= -17 && rbKid.position.y <= -1.5)
        {
            Debug.Log("Bottom Left:");
            rbKid.position = ResetBottomPosition;
        }

        else if (rbKid.position.x <= -17 && (rbKid.position.y <= 1 || rbKid.position.y >= -1))
        {
            Debug.Log("Middle Left:");
            rbKid.position = ResetMidPosition;

        }
        else if (rbKid.position.x <= -17 && rbKid.position.y >= 3)
        {
            Debug.Log("Top:");
            rbKid.position = ResetTopPosition;
        }

    }

    void OnCollisionEnter2D(Collision2D coll)
    {
        grounded = true;

        if (
            coll.collider.tag == "Player"
            || coll.collider.tag == "Kid"
            || coll.collider.tag == "Item"
            || coll.collider.tag == "EasterEggItem"
            || coll.collider.tag == "Hamburger"
            || coll.collider.tag == "ExtraLife"
            || coll.collider.tag == "Computer"
            || coll.collider.tag == "MegaTreasure"
            || coll.collider.tag == "MoneyBag"
            || coll.collider.tag == "GreenPotion"
            || coll.collider.tag == "NunChucks"
            || coll.collider.tag == "Pizza"
        )
        {
            // Disables physics between this kid and the other collider for good, so the pair
            // passes through each other from then on.
            Physics2D.IgnoreCollision(rbKid.GetComponent<Collider2D>(), coll.collider.GetComponent<Collider2D>());
        }
    }

    void OnCollisionExit2D(Collision2D coll)
    {
        if (
            coll.collider.tag == "Player"
            || coll.collider.tag == "Kid"
            || coll.collider.tag == "Item"
            || coll.collider.tag == "EasterEggItem"
            || coll.collider.tag == "Hamburger"
            || coll.collider.tag == "ExtraLife"
            || coll.collider.tag == "Computer"
            || coll.collider.tag == "MegaTreasure"
            || coll.collider.tag == "MoneyBag"
            || coll.collider.tag == "GreenPotion"
            || coll.collider.tag == "NunChucks"
            || coll.collider.tag == "Pizza"
        )
        {
            Physics2D.IgnoreCollision(rbKid.GetComponent<Collider2D>(), coll.collider.GetComponent<Collider2D>());

            // Leaving one of the ignored tags keeps the kid grounded; leaving any other collider
            // clears the flag, and the sprite holds its first frame.
            grounded = true;

        }
        else
        {
            grounded = false;
        }
    }
}
