/*
 * Controls the player character. Update reads horizontal input and jumps, picks sprites, and wraps
 * the player to the far side past x ±17, while FixedUpdate writes the chosen speed into the
 * Rigidbody2D. Trigger contacts collect pickups, add points through the shared arcadeController
 * instance and spawn a floating label prefab that lasts two seconds. Collisions track ground and
 * moving-platform contact and start the death sequences, which chain coroutines that set the zoo
 * keeper flags on arcadeController. Most actions check GetHarambeAlive first, so after a death,
 * input, pickups and wrapping stop.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlayerController : MonoBehaviour {

    /// <summary>
    /// Only element 0 is used, played on track 1 when an Item is collected.
    /// </summary>
    public List<AudioClip> chimeSounds;
    public Rigidbody2D platformRB;
	/// <summary>
	/// Cached in Start; every physics read and write in this class goes through it.
	/// </summary>
	private Rigidbody2D rb;

    /// <summary>
    /// True from touching a Mover until leaving it or TurnMoverOff, matching the time the player is
    /// parented to the platform.
    /// </summary>
    private bool isOnMovingPlatform;
	/// <summary>
	/// A jump is allowed only while this is true. It is set on touching ground or a Mover, cleared
	/// on leaving one or on jumping, and starts true so the first jump works before any collision.
	/// </summary>
	private bool grounded;

    /// <summary>
    /// Static copy of the latest input times moveSpeed; Update reads its x to pick the facing.
    /// </summary>
    public static Vector2 move;

    public float jumpSpeed;
    public float moveSpeed;

    /// <summary>
    /// Horizontal velocity that FixedUpdate applies each physics step; Update rewrites it from
    /// input, and both death paths set it to 0.
    /// </summary>
    private float dirX = 5f;

    Animator anim;
    /// <summary>
    /// Spawn point for the Z labels of makeHimSleep.
    /// </summary>
    public Vector3 deathPOS;
    public Animator animZooKeeper;
    public Sprite[] sprites;
    public float frameSeconds = 1f;
    SpriteRenderer spr; 
    /// <summary>
    /// Index into sprites, advanced once per frameSeconds of time gathered in deltaTime; see
    /// Update.
    /// </summary>
    int frame;
    float deltaTime;
    bool loop;

	/// <summary>
	/// Label prefabs; getOHScore picks one at random for every floating score.
	/// </summary>
	public List<GameObject> overHeadScore;
    public static PlayerController instance;

    /// <summary>
    /// The first instance to wake stays in instance; any later copy destroys its own object.
    /// </summary>
    void Awake()
    {
        Debug.Log("start arcade controller");

        if (instance != null && instance != this)
        {
            Destroy(this.gameObject);
            return;
        }

        instance = this;
    }
  
    void Start ()
    {
        anim = GetComponent<Animator>();
        rb = GetComponent<Rigidbody2D>();
        spr = GetComponent<SpriteRenderer>();
        loop = true;
        isOnMovingPlatform = false;
        grounded = true;
    }

    /// <summary>
    /// Each tag has its own if block, and a collider has one tag, so one block runs per contact.
    /// Each one gated on GetHarambeAlive does nothing after a death.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        
        if (other.name != null)
        {
            Debug.Log("Other.Name:");
            Debug.Log(other.name);
        }

        if (other.tag == "Item"&& arcadeController.instance.GetHarambeAlive())
        {
            arcadeController.instance.AddItemsCollected();
            // Items named itemOnGround give 250 points; any other Item gives 500.
            if (other.name == "itemOnGround")
            {
                // Unity destroys objects at the end of the frame, so other.transform is still
                // readable below.
                Destroy(other.gameObject);
                arcadeController.instance.addToScore(250);
                Vector3 pos = new Vector3(other.transform.position.x, other.transform.position.y, 1);
                // Euler(0,0,0) is the identity rotation, so the label spawns unrotated at the
                // pickup's x and y with z set to 1.
                Quaternion rotation = Quaternion.Euler(new Vector3(0,0,0));
                rotation.y = 0;
                GameObject obj = Instantiate(getOHScore(), pos, rotation);
                // The spawned label is named after the points and removed two seconds later.
                obj.name = "250";
                Destroy(obj, 2);
                
            }
            else
            {
                Destroy(other.gameObject);
                arcadeController.instance.addToScore(500);
                Vector3 pos = new Vector3(other.transform.position.x, other.transform.position.y, 1);
                Quaternion rotation = Quaternion.Euler(new Vector3(0, 0, 0));
                rotation.y = 0;
                GameObject obj = Instantiate(getOHScore(), pos, rotation);
                obj.name = "500";
                Destroy(obj, 2);
            }
            SoundManager.PlayMusic(1, chimeSounds[0]);
        }

        if (other.tag == "Key" && arcadeController.instance.GetHarambeAlive())
        {
            arcadeController.instance.playerHasGotKey = true;
            
            // The key is deactivated rather than destroyed.
            other.gameObject.SetActive(false);

            string scoreOH = "2500";
         
            SoundManager.PlayMusic(1, MainMenu.instance.rndGameSounds[10]);

            arcadeController.instance.addToScore(2500);

            Vector3 pos = new Vector3(other.transform.position.x, other.transform.position.y, 1);
            Quaternion rotation = Quaternion.Euler(new Vector3(0, 0, 0));
            rotation.y = 0;
            GameObject obj = Instantiate(getOHScore(), pos, rotation);
            obj.name = scoreOH;
            
            Destroy(obj, 2);
        }

        if (other.tag == "CaveTop" && arcadeController.instance.GetHarambeAlive())
        {
            // After setting the flag, the body jumps straight to the fixed point (-7.5, -8.5).
            arcadeController.instance.playerHitTopCave = true;
            Vector2 newRBPOS = new Vector2(-7.5f, -8.5f);
            rb.position = newRBPOS;
        }
        
        if (other.tag == "ExtraLife" && arcadeController.instance.GetHarambeAlive())
        {
            
            Destroy(other.gameObject);

            SoundManager.PlayMusic(1, MainMenu.instance.rndGameSounds[4]);

            arcadeController.instance.addALife();

            string sOH = "1 UP";

            Vector3 pos = new Vector3(other.transform.position.x, other.transform.position.y, 1);
            Quaternion rotation = Quaternion.Euler(new Vector3(0, 0, 0));
            rotation.y = 0;
            GameObject obj = Instantiate(getOHScore(), pos, rotation);
            obj.name = sOH;

            Destroy(obj, 2);

        }
		if ( other.tag == "Pizza" && arcadeController.instance.GetHarambeAlive())
		{
			Destroy(other.gameObject);
			string scoreOH = "1000";
			


			arcadeController.instance.addToScore(1000);


            // Random.Range with ints excludes the upper bound, so this is 0 or 1 and each sound
            // plays half the time.
            int randomValue = Random.Range(0, 2);

            if (randomValue == 0)
            {
                SoundManager.PlayMusic(1, MainMenu.instance.rndGameSounds[8]);
            }
            else
            {
                SoundManager.PlayMusic(1, MainMenu.instance.rndGameSounds[6]);
            }

            arcadeController.instance.AddPizzaCount();


            Vector3 pos = new Vector3(other.transform.position.x, other.transform.position.y, 1);
			Quaternion rotation = Quaternion.Euler(new Vector3(0, 0, 0));
			rotation.y = 0;
			GameObject obj = Instantiate(getOHScore(), pos, rotation);
			obj.name = scoreOH;
			
			Destroy(obj, 2);
		}

		if ( other.tag == "NunChucks" && arcadeController.instance.GetHarambeAlive())
		{
			Destroy(other.gameObject);
			string scoreOH = "2000";
			


			arcadeController.instance.addToScore(2000);

			SoundManager.PlayMusic(1, MainMenu.instance.rndGameSounds[9]);

			arcadeController.instance.AddNunChuckCount();

			// This label starts one unit higher than the other pickup labels.
			Vector3 pos = new Vector3(other.transform.position.x, other.transform.position.y+1, 1);
			Quaternion rotation = Quaternion.Euler(new Vector3(0, 0, 0));
			rotation.y = 0;
			GameObject obj = Instantiate(getOHScore(), pos, rotation);
			obj.name = scoreOH;
			
			Destroy(obj, 2);
		}

		if ( other.tag == "Computer" && arcadeController.instance.GetHarambeAlive())
		{
			// Computers only raise a count: no points, label or sound.
			Destroy(other.gameObject);
			arcadeController.instance.AddComputerCount();
		}

        // Needs a Key first; clearing playerHasGotKey below means one key opens one treasure, and
        // a second needs another Key.
        if (other.tag == "MegaTreasure" && arcadeController.instance.playerHasGotKey && arcadeController.instance.GetHarambeAlive())
        {
            arcadeController.instance.playerHasGotKey = false;

            arcadeController.instance.treasureOpen = true;
            arcadeController.instance.AddTreasureCount();

            string scoreOH = "10000";

            arcadeController.instance.addToScore(10000);

            SoundManager.PlayMusic(1, MainMenu.instance.rndGameSounds[11]);

            Vector3 pos = new Vector3(other.transform.position.x, other.transform.position.y, 1);
            Quaternion rotation = Quaternion.Euler(new Vector3(0, 0, 0));
            rotation.y = 0;
            GameObject obj = Instantiate(getOHScore(), pos, rotation);
            obj.name = scoreOH;

            Destroy(obj, 2);
        }
		if ( other.tag == "Hamburger" && arcadeController.instance.GetHarambeAlive())
		{
			Destroy(other.gameObject);
			
            arcadeController.instance.AddHamburgerCount();


			arcadeController.instance.addToScore(3500);


			Vector3 pos = new Vector3(other.transform.position.x, other.transform.position.y, 1);
			Quaternion rotation = Quaternion.Euler(new Vector3(0, 0, 0));
			rotation.y = 0;
			GameObject obj = Instantiate(getOHScore(), pos, rotation);
			obj.name = "3500";
			
			Destroy(obj, 2);

            int randomValue = Random.Range(0, 2);

            if (randomValue == 0)
            {
                SoundManager.PlayMusic(1, MainMenu.instance.rndGameSounds[2]);
            }
            else
            {
                SoundManager.PlayMusic(1, MainMenu.instance.rndGameSounds[5]);
            }
        }
        
        // The potion is destroyed even after a death, but its effects run only while alive.
        if (other.tag == "GreenPotion")
        {
            Destroy(other.gameObject);
            if (arcadeController.instance.GetHarambeAlive())
            {
                // Besides one removeALife, this path later calls RemoveEveryLife and
                // HarambeDiedFUNC, so a potion ends the game instead of costing a single life.
                arcadeController.instance.SetHarambeDead();
                arcadeController.instance.removeALife();
                arcadeController.instance.SetDidTouchGreenPotionTrue();
                SoundManager.SetFadeOutFalse();
                SoundManager.PlayMusic(2, MainMenu.instance.deathSounds[3]);
                SoundManager.FadeInPublic(0, 0.01f, SoundManager.trackList[2].trackVolume);
                // Resets the facing to unmirrored, since moving left sets y rotation 180, so the
                // death animation plays facing right.
                rb.transform.rotation = Quaternion.Euler(0, 0, 0);
                dirX = 0;
                StartCoroutine(GibDeath());
                
                arcadeController.instance.RemoveEveryLife();
                arcadeController.instance.HarambeDiedFUNC();
                

            }
        }
    }


    /// <summary>
    /// Picks any index from 0 to Count-1, since the int upper bound is exclusive. An empty
    /// overHeadScore gives index 0 and throws IndexOutOfRangeException.
    /// </summary>
    GameObject getOHScore()
	{
        GameObject[] overHeadScoreList = overHeadScore.ToArray();
        GameObject scoreToMake = overHeadScoreList[Random.Range(0, overHeadScoreList.Length)];
		return scoreToMake;
	}

    void OnCollisionEnter2D(Collision2D coll)
    {
       
        // Mover platforms count as ground, so the player can jump from them.
        if (coll.collider.tag == "ground" || coll.collider.tag == "Mover")
        {
            Debug.Log("coll: " + coll.collider.tag);
			grounded = true;
        }

        Debug.Log("We hit: " + coll.collider.tag);
		if (coll.collider.tag == "Mover" ) {
            isOnMovingPlatform = true;
			Debug.Log("We hit mover IF STMNT: " + coll.collider.tag);
			// Parenting makes the platform's Translate carry the player along.
			transform.parent = coll.transform;
			Debug.Log("Transform.Parent IF: "+transform.parent.name);
		}

        if (coll.collider.tag == "Item" || coll.collider.tag == "EasterEggItem" || coll.collider.tag == "ExtraLife")
        {
            // Later contacts between the player and this collider are ignored, so these pickups
            // stop blocking movement; their trigger colliders still fire OnTriggerEnter2D.
            Physics2D.IgnoreCollision(rb.GetComponent<Collider2D>(), coll.collider.GetComponent<Collider2D>());

        }
        



        if (coll.collider.tag == "Kid")
        {
            // Collision is ignored even when already dead, so the kid never blocks the body.
            Physics2D.IgnoreCollision(rb.GetComponent<Collider2D>(), coll.collider.GetComponent<Collider2D>());
            if (arcadeController.instance.GetHarambeAlive())
            {
                dirX = 0;
                arcadeController.instance.SetHarambeDead();
                arcadeController.instance.removeALife();
                SoundManager.SetFadeOutFalse();
                
                SoundManager.PlayMusic(2, MainMenu.instance.deathSounds[0]);
                SoundManager.FadeInPublic(0, 0.01f, SoundManager.trackList[2].trackVolume);
                rb.transform.rotation = Quaternion.Euler(0, 0, 0);

                // Timeline: PeekABoo at once, then one yield, zoo keeper fire sound and
                // moveZooKeeper after that, death animation 0.25 s plus 0.75 s later, and
                // returnZooKeeper about 3.25 s after the touch.
                StartCoroutine(PeekABooWait());
            }
        }
    }

    void OnCollisionExit2D(Collision2D coll)
    {
		// Leaving either surface clears grounded, and jumping stays off until the next ground or
		// Mover contact.
		if (coll.collider.tag == "ground" || coll.collider.tag == "Mover")
        {
			grounded = false;
        }

		if (coll.collider.tag == "Mover" ) {
            isOnMovingPlatform = false;
			Debug.Log("We hit mover EXIT: " + coll.collider.tag);
			// Detaches the player so it no longer follows the platform.
			transform.parent = null;
			Debug.Log("Transform.Parent If: "+transform.parent);
		}

    }

    /// <summary>
    /// Plays the gib animation; WaitForSeconds(0) only yields once.
    /// </summary>
    IEnumerator GibDeath()
    {
        
        anim.Play("DeathGibs");
        yield return new WaitForSeconds(0);
    }

    IEnumerator PeekABooWait()
    { 
        anim.Play("HKPeekABoo");
        yield return new WaitForSeconds(0);
        // Chained through StartCoroutine, so each step starts only after the previous one's wait.
        StartCoroutine(ZKGunFireWait());
    }

    IEnumerator ZKGunFireWait()
    {
        SoundManager.SetFadeOutFalse();
        SoundManager.PlayMusic(2, MainMenu.instance.deathSounds[1]);
        SoundManager.FadeInPublic(0, 0.01f, SoundManager.trackList[2].trackVolume);
        animZooKeeper.Play("zkRedHatTest");
        // Set here and cleared in MoveZooKeeperBack 3 s later, at the same moment returnZooKeeper
        // is set.
        arcadeController.instance.moveZooKeeper = true;
        Debug.Log("Zoo Keeper Move ZK:");
        Debug.Log(arcadeController.instance.moveZooKeeper);
        yield return new WaitForSeconds(0.25f);
        StartCoroutine(DeathAnimationWait());

    }

    IEnumerator DeathAnimationWait()
    {
        yield return new WaitForSeconds(.75f);
        anim.Play("HkDeathNewShade");
        SoundManager.SetFadeOutFalse();
        SoundManager.PlayMusic(2, MainMenu.instance.deathSounds[2]);
        SoundManager.FadeInPublic(0, 0.01f, SoundManager.trackList[2].trackVolume);
        StartCoroutine(MoveZooKeeperBack());

    }

    /// <summary>
    /// Spawns five labels named Z at deathPOS, one second apart, each removed two seconds after it
    /// appears.
    /// </summary>
    IEnumerator makeHimSleep()
    {
        float waitTime = 1;
        for (int i=0;i<5;i++)
        {
            yield return new WaitForSeconds(waitTime);


            Quaternion rotation = Quaternion.Euler(new Vector3(0, 0, 0));
            rotation.y = 0;
            GameObject obj = Instantiate(getOHScore(), deathPOS, rotation);
            obj.name = "Z";

            Destroy(obj, 2);
        }
    }



    IEnumerator MoveZooKeeperBack()
    {
        yield return new WaitForSeconds(2.25f);
        animZooKeeper.Play("zkRedHatShoot");
        arcadeController.instance.returnZooKeeper = true;
        arcadeController.instance.moveZooKeeper = false;
    }

    void HarambeDeathAnimation()
    {
        Debug.Log("Frame:");
        Debug.Log(frame);
        anim.Play("HKPeekABoo");
        
    }

    /// <summary>
    /// Public detach from a moving platform for callers that need it without a collision exit.
    /// </summary>
    public void TurnMoverOff()
    {
        isOnMovingPlatform = false;
        Debug.Log("We hit mover EXIT: " + transform.parent);
        transform.parent = null;
        Debug.Log("Transform.Parent If: " + transform.parent);
    }

    /// <summary>
    /// Both branches keep the vertical velocity from gravity and jumps and only replace x with
    /// dirX.
    /// </summary>
    void FixedUpdate ()
    {
        if (arcadeController.instance.GetHarambeAlive())
        {
            rb.velocity = new Vector2(dirX, rb.velocity.y);

        }
        else
        {
            rb.velocity = new Vector2(dirX, rb.velocity.y);
            
        }
        
       
    }
    void Update()
    {
		deltaTime += Time.deltaTime;
		// A long frame can advance several animation frames at once; frameSeconds must be above 0
		// or this loop never ends.
		while (deltaTime >= frameSeconds)
		{
			deltaTime -= frameSeconds;
			frame++;
			
			if (loop) 
			{
				// The wrap excludes the last sprite: with six sprites, frame cycles 0 to 4. loop
				// is set true in Start, so this branch runs.
				frame %= sprites.Length-1;
			} 
			else if (frame >= sprites.Length) 
			{
                Debug.Log("Empty Statement");
				 
			}
		}
        // After a death, sprites, jumping, input and wrapping all stop here.
        if (!arcadeController.instance.GetHarambeAlive())
        {
            return;
        }
        
		else if (rb.velocity.y == 0)
        {
            spr.sprite = sprites[0];
        }
        else if (rb.velocity.y >= 0)
        {
			
			spr.sprite = sprites[4];

        } 
        else if (rb.velocity.y < 0)
        {
            
			spr.sprite = sprites[0];
        }

        if (Input.GetButtonDown("Fire1") || Input.GetKeyDown("space"))
        {
            if (grounded)
            {
                // A jump needs the player to be grounded and not falling.
                if (rb.velocity.y >= 0)
                {
                    // grounded is cleared before the speed is added, so a second press before
                    // landing does nothing.
                    grounded = false;
					spr.sprite = sprites[4];
					// Adds to the current vertical velocity instead of replacing it.
					rb.velocity += Vector2.up * jumpSpeed;
					SoundManager.PlayMusic(1, MainMenu.instance.rndGameSounds[0]);
                }
                
            }
		
        }
        if (arcadeController.instance.GetHarambeAlive())
        {

			// Raw axis input is -1, 0 or 1, so dirX is exactly -moveSpeed, 0 or moveSpeed.
			dirX = Input.GetAxisRaw("Horizontal") * moveSpeed;
			move = new Vector2(dirX, 0);
        }
        else
        {
            dirX = 0;
            
        }

		// With no input, move.x is 0, so neither branch runs and the previous facing and sprite
		// stay.
		if (move[0] < 0)
        {
            
			if (grounded) {
				spr.sprite = sprites [frame];
			}

            // A 180° y rotation mirrors the sprite so the player faces left.
            rb.transform.rotation = Quaternion.Euler(0, 180, 0);
        }
       
		else if (move[0] > 0) 
        {
			if (grounded){
				spr.sprite = sprites [frame];
			}
            rb.transform.rotation = Quaternion.Euler(0, 0, 0);
        }


       


        // Above y 12, no wrapping happens.
        if ((rb.position.y) > 12)
        {

           
                return;
           


        }


        // Targets are built from the current y, moved 0.15 up, before any edge check.
        Vector2 warpDownIO = new Vector2(-16, ((rb.position.y) + 0.15f));
        Vector2 warpDownIOMid = new Vector2(-16, ((rb.position.y) + 0.15f));
        Vector2 warpDownIOTop = new Vector2(-16, ((rb.position.y) + 0.15f));

        // Right edge bands: y at most -1.5, y from -1 to 1, and y at least 3. For example, (17.2,
        // 0.5) moves to (-16, 0.65). Heights between these bands do not wrap.
        if ((rb.position.x) >= 17)
        {

            if (rb.position.y <= -1.5)
            {
                Debug.Log("Bottom:");
                rb.position = warpDownIO;
                return;
            }
            
        }
        if ((rb.position.x) >= 17)
        {
            
            if (rb.position.y <= 1)
            {
                if (rb.position.y >= -1)
                {
                    Debug.Log("Middle:");
                    rb.position = warpDownIOMid;
                    return;
                }
            }
        }
        // The top band does not return, but after the move x is -16, so the left-edge checks below
        // cannot fire on it.
        if ((rb.position.x) >= 17)
        {
            if (rb.position.y >= 3)
            {
                Debug.Log("Top:");
                rb.position = warpDownIOTop;
            }

        }




        Vector2 warpDownIORight = new Vector2(16, ((rb.position.y) +0.15f ));
        Vector2 warpDownIOMidRight = new Vector2(16, ((rb.position.y) + 0.15f));
        Vector2 warpDownIOTopRight = new Vector2(16, ((rb.position.y) + 0.15f));

        // The left edge mirrors the right, sending the player to x 16, inside the ±17 limits, so
        // the next frame does not wrap again.
        if ((rb.position.x) <= -17)
        {

            if (rb.position.y <= -1.5)
            {
                Debug.Log("Bottom Left:");
                rb.position = warpDownIORight;
                return;
            }

        }
        if ((rb.position.x) <= -17)
        {

            if (rb.position.y <= 1)
            {
                if (rb.position.y >= -1)
                {
                    Debug.Log("Middle Left:");
                    rb.position = warpDownIOMidRight;
                    return;
                }
            }
        }
        if ((rb.position.x) <= -17)
        {
            if (rb.position.y >= 3)
            {
                Debug.Log("Top:");
                rb.position = warpDownIOTopRight;
            }

        }




    }


}
