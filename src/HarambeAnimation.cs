/*
 * Steps a sprite through a walk set and, once the shared death flag is set, through a death set
 * instead, while collisions keep a shared jumping flag up to date.
 */
using UnityEngine;

public class HarambeAnimation : MonoBehaviour
{

    bool loop;
    SpriteRenderer spr;
    public float frameSeconds = 1;
    public float deathFrameSeconds = 1;
    public Sprite[] sprites;
    public Sprite[] deathSprites;
    int frame;
    float deltaTime;

    /// <summary>
    /// Static, so every instance and other scripts read one value; each Start resets both to false.
    /// </summary>
    public static bool isJumping;
    public static bool isDead;

    void Start()
    {

        spr = GetComponent<SpriteRenderer>();
        isJumping = false;
        isDead = false;

        loop = true;

    }

    
    void Update()
    {
        //Default walking animation
        deltaTime += Time.deltaTime;

        // Leftover time carries over. With frameSeconds 0.25 and 0.6 s elapsed, two frames advance
        // and 0.1 s remains. frameSeconds must be above zero or this loop never exits. Once dead,
        // the time is left to the death frames, which share the frame index.
        while (!isDead && deltaTime >= frameSeconds)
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

        // The frame index is shared with the death set, so the modulo keeps it inside the walk
        // set.
        spr.sprite = sprites[frame % sprites.Length];

        if(HarambeAnimation.isDead == true)
        {
            // Uses the time the walk loop left untouched; deathFrameSeconds must also be above
            // zero. With 0.5 s per frame and 1.2 s stored, two death frames advance and 0.2 s
            // remains.
            while (deltaTime >= deathFrameSeconds)
            {
                deltaTime -= deathFrameSeconds;
                frame++;
                if (loop)
                {
                    frame %= deathSprites.Length;
                }

                else if (frame >= deathSprites.Length)
                {
                    frame = deathSprites.Length - 1;
                }
            }

            spr.sprite = deathSprites[frame % deathSprites.Length];
            Debug.Log("Harambe Dead");
        } 
    }

    void OnCollisionEnter2D(Collision2D coll)
    {

        // Compares the first contact point with the centre of the other collider's bounds: a
        // centre above the contact counts as a hit from below, anything else as landing on top,
        // which clears isJumping.
        Vector3 contactPoint = coll.contacts[0].point;
        Vector3 center = coll.collider.bounds.center;

        if (center.y > contactPoint.y)
        {
            Debug.Log("HIT THE BOTTOM");
            
        }
        else 
        {
            isJumping = false;

            bool right = contactPoint.x < center.x;
            bool top = contactPoint.y > center.y;

            Debug.Log("right:");
            Debug.Log(right);
            
        }

    }



    void OnCollisionExit2D(Collision2D coll)
    {
        // Leaving any collider sets the flag, even while another contact remains.
        isJumping = true;
    }
}
