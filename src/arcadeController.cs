/*
 * Runs one arcade session through a single static instance that other scripts use to read and
 * change its counters and flags. Start resets the session and chains coroutines: opening text,
 * BeginGame, the day's play, Summary, then either IncreaseDay or the bonus round. Each step waits
 * for its on-screen text object to be destroyed before starting the next. Update polls the shared
 * state every frame to award extra lives, trade items for hamburgers, and end the day on death or
 * when every kid has reached the cave. Day-end data goes to PlayerPrefs, and game over hands the
 * score to MainMenu and loads the HighScore scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class arcadeController : MonoBehaviour
{
    
    /// <summary>
    /// Awake sets this to the first controller, and other scripts, BonusTextController among them,
    /// reach the game state through it.
    /// </summary>
    public static arcadeController instance;
    /// <summary>
    /// Summary adds 500 before each summary of a survived day, so the bonus reads 2500 after the
    /// first and 3000 after the second; a lost day shows 0, after which it goes back to 2000.
    /// </summary>
    public int survivalBonus = 2000;
    private int lives;
    private int score;
    private int goldCount;
    private int pizzaCount;
    private int nunChuckCount;
    private int hamburgerCount;
    private int treasureCount;
    private int computerCount;
    public bool moveZooKeeper;
    public bool returnZooKeeper;
    /// <summary>
    /// Update treats false during an active day as a death and starts HarambeDied.
    /// </summary>
    private bool harambeAlive;
    public bool playerHasGotKey;
    public bool treasureOpen;
    public bool playerHitTopCave;
    public bool playerOutCage;
    private bool didHKHitTreasureTrigger1 ;
    private bool canDropPizza;
    private bool canDropChucks;
    private bool canDropRight;
    private bool canDropLeft;
    private bool canDropTOPRight;
    private bool canDropTOPLeft;
    private bool canDropGreenLeft;
    private bool canDropGreenRight;
    private bool canGoAroundTheWorld;
    private bool didTouchGreenPotion;
    public Vector3 movingPlatformPOS;
    public List<GameObject> TextObjects;
    GameObject textOBJOpening1;
    GameObject textOBJOpening2;
    GameObject textOBJInstruct1;
    GameObject textOBJInstruct2;
    GameObject textOBJDay;
    GameObject textOBJBonus1;
    GameObject textOBJBonus2;
    GameObject textOBJBonus3;
    GameObject textOBJBonus4;
    public Transform bonusBurgerTransform;
    public Transform bonusKeyTransform;
    public GameObject snake;
    public GameObject Harambe;
    public GameObject topPlatforms;
    /// <summary>
    /// Update shows topPlatforms only while this is set, and BonusRoundTimer clears it after 30
    /// seconds to end the round.
    /// </summary>
    public bool isBonusRound = false;
    /// <summary>
    /// Holds the kid count captured at day end, before kidCount is zeroed; IncreaseDay grows the
    /// next day's count from it.
    /// </summary>
    public int localKidCount;
    /// <summary>
    /// Anchor for every text pop-up: each one is placed at its x and y with z fixed at 1, and a
    /// second line sits 0.075 lower.
    /// </summary>
    public Rigidbody centerOfScreen;
    GameObject textOBJWeek;

    public int currentDayElementNum;
    /// <summary>
    /// Only index 0 of these arrays is read, by FirstDay; later days get their kid count from
    /// IncreaseDay.
    /// </summary>
    int[] dayOfWeekArray = { 1, 2, 3, 4, 5, 6, 7};
    int[] kidCountArray = { 3, 4, 5, 7, 9, 11, 13};
    int numDaysInAWeek;
    public int currentWeek;
    int currentDay;
    public int bonusRoundCounter = 1;
    int itemsCollected;
    /// <summary>
    /// True while a day is being played; each end-of-day branch in Update clears it before starting
    /// its coroutine, so that coroutine starts only once.
    /// </summary>
    bool gameActive;
    int stayinAlive;
    int kidCount;
    int caveCount;
    /// <summary>
    /// The next extra life is due at extraLifeIncrementValue times numTimesExtraLifeHit points.
    /// </summary>
    int numTimesExtraLifeHit;
    int extraLifeIncrementValue;

    private void Awake()
    {
        Debug.Log("start arcade controller");
        // A second controller destroys its own object and leaves instance on the first.
        if (instance != null && instance != this){
            Destroy(gameObject);
            return;
        }
        instance = this;
    }
    /// <summary>
    /// Resets the session to 3 lives, score 0, day 1, week 1 and 3 kids, then starts the opening
    /// text and the level music.
    /// </summary>
    void Start()
    {
        // Only these drop flags are cleared here; the other bool flags start false by default.
        SetDidHKHitTreasureTrigger1False();
        SetCanDropRightFalse();
        SetCanDropLeftFalse();
        score = 0;
        lives = 3;
        playerHasGotKey = false;
        treasureOpen = false;
        playerHitTopCave = false;
        playerOutCage = false;
        kidCount = 3;
        currentDay = 1; 
        moveZooKeeper = false;
        gameActive = false;
        numTimesExtraLifeHit = 1;
        extraLifeIncrementValue = 20000;
        numDaysInAWeek = 7;
        currentWeek = 1;

        ResetCaveCount();
        ResetItemsCollected();
        ResetHamburgerCount();
        ResetComputerCount();
        ResetTreasureCount();
        ResetSurvivalBonus();

        StartCoroutine(ShowOpeningText());
        SoundManager.SetFadeOutFalse();
        SoundManager.PlayMusic(0, MainMenu.instance.music[2]);
        SoundManager.FadeInPublic(0, 0.1f, 1f);

        MainMenu.instance.SetSceneLEVELActiveTrue();
    }

    /// <summary>
    /// Because every end-of-day branch clears gameActive first, at most one of them fires per
    /// frame, and none fires again until a new day sets gameActive.
    /// </summary>
    void Update()
    {
        if(Input.GetKeyDown("s")){
        }
        if (!instance.isBonusRound)
        {
            topPlatforms.SetActive(false);
        }
        else
        {
            topPlatforms.SetActive(true);
        }
        // The threshold is a doubling value times a rising count: 20000×1 = 20000, then 40000×2 =
        // 80000, then 80000×3 = 240000, then 160000×4 = 640000. At most one life drops per frame.
        if (getScore() >= extraLifeIncrementValue*numTimesExtraLifeHit){
            extraLifeIncrementValue = extraLifeIncrementValue*2;
            numTimesExtraLifeHit++;
            SpawnerFruit.instance.DropExtraLife();
        }
        // Ten collected items buy one hamburger drop, and the count then restarts at 0.
        if(GetItemsCollected() >= 10){
            SpawnerFruit.instance.DropHamburger();
            ResetItemsCollected();
        }
        // At zero lives the death sequence starts once; clearing gameActive keeps the branch below
        // from starting it again.
        if (getLives() <= 0 && gameActive == true)
        {
            gameActive = false;
            StartCoroutine(HarambeDied());
        }
        if (!GetHarambeAlive() && gameActive == true)
        { // delay exit till colision is finished!
            gameActive = false;
            StartCoroutine(HarambeDied());
        }
        // The day is complete when the number of kids in the cave equals this day's kidCount; the
        // check is equality, not greater-or-equal.
        if (GetKidCount() == GetCaveCount() && gameActive == true)
        { // delay exit till colision is finished!
            SoundManager.SetFadeInFalse();
            SoundManager.FadeOutPublic(0, 1f);
            gameActive = false;
            SoundManager.SetFadeOutFalse();
            SoundManager.FadeInPublic(0, 0.1f, 1f);
            SoundManager.PlayMusic(0, MainMenu.instance.music[3]);
            StartCoroutine(LastKidEnteredCave());
        }

    }

    /// <summary>
    /// Saves the day, score, lives, cave count and item count. Summary later reads PlayerKidInCave
    /// back, so this must run before the cave count is reset.
    /// </summary>
    void EndOfDayPrefs()
    {
        PlayerPrefs.SetInt("PlayerDay", getCurrentDay());
        PlayerPrefs.SetInt("PlayerScore", getScore());
        PlayerPrefs.SetInt("PlayerLives", getLives());
        PlayerPrefs.SetInt("PlayerKidInCave", GetCaveCount());
        PlayerPrefs.SetInt("PlayerItemsCollected", GetItemsCollected());
            int getTest = PlayerPrefs.GetInt("PlayerItemsCollected");
        Debug.Log("LocalTest:");
            Debug.Log(getTest);
    }
    /// <summary>
    /// Starts the death sequence directly, without the gameActive guard that Update applies.
    /// </summary>
    public void HarambeDiedFUNC(){
        StartCoroutine(HarambeDied());
}
    /// <summary>
    /// Ends a lost day: stops spawning, fades the music, and waits 5 seconds, or no time if the
    /// green potion was touched. It then saves the day, keeps the kid count for the next day and
    /// hides all items and kids.
    /// </summary>
    IEnumerator HarambeDied(){
        SpawnerKid.instance.spawnActive = false;
        SpawnerFruit.instance.enabled = false;
        SoundManager.SetFadeInFalse();
        SoundManager.FadeOutPublic(0, 1f);

        float localTime = 5.0f;
        if (GetDidTouchGreenPotion()){
            localTime = 0;
        }
        Debug.Log("Local TIME green potion:");
        Debug.Log(localTime);
        yield return new WaitForSeconds(localTime);
        EndOfDayPrefs();
        localKidCount = GetKidCount();
        ResetKidCount();
        // FindGameObjectsWithTag returns only active objects; these are deactivated, not
        // destroyed.
        foreach (GameObject item in GameObject.FindGameObjectsWithTag("Item"))
        {
            Debug.Log("SetActiveCalled: Item forLoop");
            item.SetActive(false);
        }

        foreach (GameObject kids in GameObject.FindGameObjectsWithTag("Kid"))
        {
            Debug.Log("SetActiveCalled: Kid For-Loop");
            kids.SetActive(false);
        }

        // With no lives left the game goes to the high-score screen; otherwise the day summary
        // follows.
        if (getLives() <= 0)
        {
            StartCoroutine(loadHighScore());
        }
        else
        {
            SoundManager.SetFadeOutFalse();
            SoundManager.FadeInPublic(0, 0.1f, 1f);
            SoundManager.PlayMusic(0, MainMenu.instance.music[3]);
            StartCoroutine(Summary());
        }
    }
    /// <summary>
    /// Performs the same day-end cleanup as HarambeDied, but at once and without moving on to a
    /// summary or the high-score screen.
    /// </summary>
    public void HarambeOutCage(){
        playerOutCage = true;
        SpawnerKid.instance.spawnActive = false;
        SpawnerFruit.instance.enabled = false;
        EndOfDayPrefs();
        localKidCount = GetKidCount();
        ResetKidCount();
        foreach (GameObject item in GameObject.FindGameObjectsWithTag("Item"))
        {
            Debug.Log("SetActiveCalled: Item forLoop");
            item.SetActive(false);
        }

        foreach (GameObject kids in GameObject.FindGameObjectsWithTag("Kid"))
        {
            Debug.Log("SetActiveCalled: Kid For-Loop");
            kids.SetActive(false);
        }
    }

    /// <summary>
    /// Shows TextObjects[4] 150 units below the screen centre for 2 seconds, and waits 2.5 seconds
    /// so it is gone. It then hands the score to MainMenu and loads the scene named by HIGHSCORE.
    /// </summary>
    IEnumerator loadHighScore(){
        Vector3 pos = new Vector3(centerOfScreen.transform.position.x, centerOfScreen.transform.position.y- 150f, 1f);
        Debug.Log("CenterPOS" + pos);
        Quaternion rotation = Quaternion.Euler(new Vector3(.5f, .5f, 0));
        textOBJDay = Instantiate(TextObjects[4], pos, rotation);
        Debug.Log("CenterPOS" + pos);
        Destroy(textOBJDay, 2f);
        yield return new WaitForSeconds(2.5f);
        MainMenu.instance.playerOneScore = getScore();
        SceneManager.LoadScene(HIGHSCORE);

    }



    /// <summary>
    /// Waits 4.5 seconds, carries the kid count into localKidCount, zeroes kidCount, saves the day
    /// and starts the summary.
    /// </summary>
    IEnumerator LastKidEnteredCave()
    {
        yield return new WaitForSeconds(4.5f);
        localKidCount = GetKidCount();
        ResetKidCount();
        EndOfDayPrefs();
        StartCoroutine(Summary());
        // StartCoroutine runs Summary up to its first yield before returning, and Summary resets
        // the cave count on the way, so both kid and cave counts log as 0.
        Debug.Log("Kid Count:");
        Debug.Log(GetKidCount());
        Debug.Log("Cave Count:");
        Debug.Log(GetCaveCount());
        Debug.Log("Items Collected:");
        Debug.Log(GetItemsCollected());
    }

    /// <summary>
    /// Shows the snake, plays its sound and starts a green potion drop, then hides the snake after
    /// five one-second waits.
    /// </summary>
    IEnumerator SnakeDisplayRoutine(){
        snake.SetActive(true);
        SoundManager.SetFadeOutFalse();
        SoundManager.FadeInPublic(0, 0.1f, 1f);
        SoundManager.PlayMusic(0, MainMenu.instance.rndGameSounds[12]);
        StartCoroutine(SpawnerFruit.instance.DropGreenPotion());
        int counter = 5;
        while (counter > 0)
        {
            yield return new WaitForSeconds(1f);
            counter--;
        }
        snake.SetActive(false);
    }

    IEnumerator Summary(){
        // From day 9 on, Random.Range(0, 9) returns 0 to 8, and only 6, 7 and 8 start the snake, a
        // 3-in-9 chance.
        if(GetHarambeAlive()){
            survivalBonus += 500;
       
            if(getCurrentDay()>8){
                int rand = UnityEngine.Random.Range(0,9);
                if(rand >= 6){
                    StartCoroutine(SnakeDisplayRoutine());
            }
            }
        }
        else{
            survivalBonus =0;
        }
        ResetCaveCount();
        ShowSummaryText();
        // ShowSummaryText destroys this object after 2 seconds, and a destroyed object compares
        // equal to null, so the loop waits that long. The other text waits in this class work the
        // same way.
        while (textOBJBonus2 != null ){            
                yield return null ;
        }
        if (!GetHarambeAlive()) {
            ResetSurvivalBonus();
        }
        int kidsInCaveLocal = PlayerPrefs.GetInt("PlayerKidInCave");
        // The counter starts at 1 and rises after each summary, so the seventh summary finds 7,
        // resets it to 1 and runs the bonus round instead of a new day.
        if(bonusRoundCounter == numDaysInAWeek){
            bonusRoundCounter= 1;
            Debug.Log("Do Bonus Round!!!"+bonusRoundCounter);
            StartCoroutine(ShowBonusRoundIntro());    
        }
        else{
            bonusRoundCounter++;
            Debug.Log("DON'T DO BONUS ROUND INCREASE DAY:"+Time.time);
            StartCoroutine(IncreaseDay());
        }
    }

    /// <summary>
    /// Starts the 30-second timer, marks harambeAlive and isBonusRound, and sets up the bonus
    /// items. It then waits until the treasure is opened or the timer clears isBonusRound.
    /// </summary>
    IEnumerator BonusRound(){
        Debug.Log("BONUS ROUND:"+bonusRoundCounter);
        StartCoroutine(BonusRoundTimer());
        SetHarambeAlive();
        isBonusRound = true;
        BonusRoundItemController.instance.InitBonusround();
        while (!treasureOpen && isBonusRound)
        {
            yield return null;
        }
        MovingPlatformController.instance.SetInHomeSpot();
        SoundManager.SetFadeInFalse();
        SoundManager.FadeOutPublic(0, 1f);
        StartCoroutine(BonusRoundSummary());
    }
    /// <summary>
    /// Shows the outro text and stops the player mover, waits for the second line to go, then
    /// clears the round's flags and starts the next day.
    /// </summary>
    IEnumerator BonusRoundSummary(){
        ShowBonusOutroText();
        PlayerController.instance.TurnMoverOff();
        while (textOBJBonus4 != null)
        {
            yield return null;
        }
        MovingPlatformController.instance.SetInHomeSpot();
        isBonusRound = false;
        treasureOpen = false;
        StartCoroutine(IncreaseDay());
    }
    IEnumerator BonusRoundTimer()
    {
        SoundManager.SetFadeOutFalse();
        SoundManager.FadeInPublic(0, 0.1f, 1f);
        SoundManager.PlayMusic(0, MainMenu.instance.music[4]);
        float duration = 30f;
        float normalizedTime = 0f;
        while (normalizedTime <= 1f)
        {
            // Each frame adds its share of 30 seconds: at 60 frames per second that is about
            // 0.00056, so the loop passes 1 after roughly 1800 frames. Time.deltaTime follows the
            // time scale.
            normalizedTime += Time.deltaTime / duration;
            yield return null;
        }
        isBonusRound = false;
   }
    void StartGameMusic()
    {
        SoundManager.SetFadeOutFalse();
        SoundManager.FadeInPublic(0, 0.1f, 1f);
        SoundManager.PlayMusic(0, MainMenu.instance.music[0]);
    }
    /// <summary>
    /// Sets up day 1 from index 0 of the arrays (3 kids), then starts the music and kid spawning
    /// once the instruction text is gone.
    /// </summary>
    IEnumerator FirstDay()
    {
        currentDayElementNum = 0;
        ResetCaveCount();
        SetHarambeAlive();
        ResetItemsCollected();
        gameActive = true;
        moveZooKeeper = false;
        ShowInstructionsText();
        kidCount = kidCountArray[currentDayElementNum];
        currentDay = dayOfWeekArray[currentDayElementNum];
        while (textOBJInstruct2 != null)
        {
            yield return null;
        }
        StartGameMusic();
        SpawnerKid.instance.BeginSpawnerPublic();
    }
    /// <summary>
    /// Runs after the opening text and keeps the kidCount and currentDay that Start set, which are
    /// 3 and 1.
    /// </summary>
    IEnumerator BeginGame()
    {
        ResetCaveCount();
        ResetItemsCollected();
        SetHarambeAlive();
        ShowInstructionsText();
        gameActive = true;
        moveZooKeeper = false;
        while (textOBJInstruct2 != null)
        {
            yield return null;
        }
        Debug.Log("End of Begin Game");
        StartGameMusic();
        SpawnerKid.instance.BeginSpawnerPublic();
    }

    IEnumerator IncreaseDay()
    {
        gameActive = true;
        moveZooKeeper = false;
        kidCount = localKidCount; // existing kids who made it to cage return
        // The count grows by a third using integer division: 3 becomes 3 + 6/6 = 4, 4 becomes 4 +
        // 8/6 = 5, 9 becomes 12, and 12 becomes 16, which is capped at 15. Counts of 1 or 2 stay
        // the same.
        kidCount = kidCount + ((kidCount * 2) / 6);
        if(kidCount>=15){
            kidCount = 15;
        }
        currentDay++;
                // If the green potion was touched, harambeAlive is left as it is, no day text
                // appears, and the wait below ends at once.
                if (GetDidTouchGreenPotion()){
            
        }else{
        SetHarambeAlive();
        ShowDayText();
        }

        while (textOBJDay != null && !GetDidTouchGreenPotion()){
            yield return null;
        }
        StartGameMusic();
        Debug.Log("End of Increase Day, KID COUNT: ");
        Debug.Log(kidCount);

        SpawnerKid.instance.BeginSpawnerPublic();
    }

    /// <summary>
    /// Shows two opening lines for 3 seconds and starts BeginGame once the second one is gone.
    /// </summary>
    IEnumerator ShowOpeningText()
    {
        Vector3 pos = new Vector3(centerOfScreen.transform.position.x, centerOfScreen.transform.position.y, 1f);
        Debug.Log("CenterPOS" + pos);
        Quaternion rotation = Quaternion.Euler(new Vector3(.5f, .5f, 0));
        textOBJOpening1 = Instantiate(TextObjects[5], pos, rotation);
        Destroy(textOBJOpening1, 3f);
        Vector3 posCollect = new Vector3(centerOfScreen.transform.position.x, centerOfScreen.transform.position.y- 0.075f, 1f);
        textOBJOpening2 = Instantiate(TextObjects[6], posCollect, rotation);
        Destroy(textOBJOpening2, 3f);

        while (textOBJOpening2 != null)
        {
            yield return null;
        }
        Debug.Log("End of Show Intro");
        StartCoroutine(BeginGame());
    }

    /// <summary>
    /// Shows TextObjects[9] for 3 seconds, reusing textOBJOpening1, then starts BonusRound.
    /// </summary>
    IEnumerator ShowBonusRoundIntro()
    {
        Vector3 pos = new Vector3(centerOfScreen.transform.position.x, centerOfScreen.transform.position.y, 1f);
        Debug.Log("CenterPOS" + pos);
        Quaternion rotation = Quaternion.Euler(new Vector3(.5f, .5f, 0));
        textOBJOpening1 = Instantiate(TextObjects[9], pos, rotation);
        Destroy(textOBJOpening1, 3f);

        while (textOBJOpening1 != null)
        {
            yield return null;
        }
        Debug.Log("Start Bonus Round");
        StartCoroutine(BonusRound());
    }
    /// <summary>
    /// FirstDay and BeginGame wait on textOBJInstruct2, which is destroyed after 2 seconds.
    /// </summary>
    public void ShowInstructionsText()
    {
        Vector3 pos = new Vector3(centerOfScreen.transform.position.x, centerOfScreen.transform.position.y, 1f);
        Debug.Log("CenterPOS" + pos);
        Quaternion rotation = Quaternion.Euler(new Vector3(.5f, .5f, 0));
        textOBJInstruct1 = Instantiate(TextObjects[7], pos, rotation);
        Debug.Log("CenterPOS" + pos);
        Destroy(textOBJInstruct1, 2f);
        Vector3 posButton = new Vector3(centerOfScreen.transform.position.x, centerOfScreen.transform.position.y- 0.075f, 1f);
        textOBJInstruct2 = Instantiate(TextObjects[8], posButton, rotation);
        Destroy(textOBJInstruct2, 2f);
    }
    /// <summary>
    /// TextObjects[10] is always shown; the second line is [11] if the treasure was opened and [12]
    /// otherwise. TextObjects needs at least 13 entries for the indexes this class uses.
    /// </summary>
    public void ShowBonusOutroText()
    {
        Quaternion rotation = Quaternion.Euler(new Vector3(.5f, .5f, 0));
        Vector3 pos = new Vector3(centerOfScreen.transform.position.x, centerOfScreen.transform.position.y, 1f);
        textOBJBonus3 = Instantiate(TextObjects[10], pos, rotation); 
        Destroy(textOBJBonus3, 2f);
        if (treasureOpen){
        Vector3 posButton = new Vector3(centerOfScreen.transform.position.x, centerOfScreen.transform.position.y- 0.075f, 1f);
        textOBJBonus4 = Instantiate(TextObjects[11], posButton, rotation); 
        Destroy(textOBJBonus4, 2f);
        }else{
        Vector3 posButton = new Vector3(centerOfScreen.transform.position.x, centerOfScreen.transform.position.y- 0.075f, 1f);
        textOBJBonus4 = Instantiate(TextObjects[12], posButton, rotation); 
        Destroy(textOBJBonus4, 2f);
        }
    }

    public void ShowSummaryText()
    {
        Quaternion rotation = Quaternion.Euler(new Vector3(.5f, .5f, 0));
        Vector3 pos = new Vector3(centerOfScreen.transform.position.x, centerOfScreen.transform.position.y, 1f);
        textOBJBonus1 = Instantiate(TextObjects[1], pos, rotation);
        Destroy(textOBJBonus1, 2f);
        Vector3 posButton = new Vector3(centerOfScreen.transform.position.x, centerOfScreen.transform.position.y- 0.075f, 1f);
        textOBJBonus2 = Instantiate(TextObjects[2], posButton, rotation);
        Destroy(textOBJBonus2, 2f);
    }

    /// <summary>
    /// Returns the prefab in TextObjects[0] itself, not a spawned copy.
    /// </summary>
    GameObject getDayMsg() {
        GameObject text = TextObjects[0];
        return text;
    }

    /// <summary>
    /// IncreaseDay waits on textOBJDay, which loadHighScore also assigns.
    /// </summary>
    public void ShowDayText()
    {
        Vector3 pos = new Vector3(centerOfScreen.transform.position.x, centerOfScreen.transform.position.y, 1f);
        Debug.Log("CenterPOS" + pos);
        Quaternion rotation = Quaternion.Euler(new Vector3(.5f, .5f, 0));
        textOBJDay = Instantiate(TextObjects[3], pos, rotation); // day message
        Debug.Log("CenterPOS" + pos);
        Destroy(textOBJDay, 2f);
    }
        
        public void addALife () {
			Debug.Log ("add a life");
			Debug.Log (lives);
			lives ++;
			Debug.Log (lives);
		}
		/// <summary>
		/// There is no lower bound here, and Update treats any value of 0 or less as game over
		/// while a day is active.
		/// </summary>
		public void removeALife () {
			Debug.Log ("remove a life");
			Debug.Log (lives);
			lives--;
			Debug.Log (lives);
		}
		public void RemoveEveryLife () {
			Debug.Log ("remove every life");
			Debug.Log (lives);
			lives=0;
			Debug.Log (lives);
		}

		public int getLives () {
			return lives;
		}

		/// <summary>
		/// Update compares the total with the extra-life threshold every frame.
		/// </summary>
		public void addToScore (int scoreToAdd) {
			Debug.Log (score);
			score += scoreToAdd;
			Debug.Log (score);
		}

		public int getScore () {
			return score;
		}
    public void setCurrentDay(int dayHarambeDied){
			currentDay = dayHarambeDied;
		}

		public int getCurrentDay () {
			return currentDay;
		}
    
		public void SetHarambeAlive () {
			harambeAlive =true;
		}
		public void SetHarambeDead () {
			harambeAlive =false;
		}
		public bool GetHarambeAlive () {
			return harambeAlive;
		}
		public void AddKidCount () {
			kidCount++;
		}
		public void ResetKidCount () {
			kidCount=0;
		}
		public int GetKidCount () {
			return kidCount;
		}
		/// <summary>
		/// This count must reach kidCount exactly for Update to end the day.
		/// </summary>
		public void AddCaveCount () {
			caveCount++;
		}
		public void ResetCaveCount () {
			caveCount=0;
		}
		public int GetCaveCount () {
			return caveCount;
		}
        public void AddPizzaCount () {
			pizzaCount++;
		}
		public void ResetPizzaCount () {
			pizzaCount=0;
		}
		public int GetPizzaCount () {
			return pizzaCount;
		}
        public void AddNunChuckCount () {
			nunChuckCount++;
		}
		public void ResetNunChuckCount () {
			nunChuckCount=0;
		}
		public int GetNunChuckCount () {
			return nunChuckCount;
		}
        public bool GetCanDropPizza(){
            return canDropPizza;
        }
        public void SetCanDropPizzaTrue(){
            canDropPizza = true;
        }
        public void SetCanDropPizzaFalse(){
            canDropPizza = false;
        }
        public bool GetDidTouchGreenPotion(){
            return didTouchGreenPotion;
        }
        public void SetDidTouchGreenPotionTrue(){
            didTouchGreenPotion = true;
        }
        public void SetDidTouchGreenPotionFalse(){
            didTouchGreenPotion = false;
        }
        public bool GetCanDropChucks(){
            return canDropChucks;
        }
        public void SetCanDropChucksTrue(){
            canDropChucks = true;
        }
        public void SetCanDropChucksFalse(){
            canDropChucks = false;
        }
        public void AddItemsCollected(){
            itemsCollected++;
        }
        public void ResetItemsCollected(){
            itemsCollected = 0;
        }
        public int GetItemsCollected(){
            return itemsCollected;
        }
        public void AddTreasureCount () {
			treasureCount++;
		}
		public void ResetTreasureCount () {
			treasureCount=0;
		}
		public int GetTreasureCount () {
			return treasureCount;
		}
        public void AddHamburgerCount () {
			hamburgerCount++;
		}
		public void ResetHamburgerCount () {
			hamburgerCount=0;
		}
		public int GetHamburgerCount () {
			return hamburgerCount;
		}
        public void AddGoldCount () {
			goldCount++;
		}
		public void ResetGoldCount () {
			goldCount=0;
		}
		public int GetGoldCount () {
			return goldCount;
		}
        public void AddComputerCount () {
			computerCount++;
		}
		public void ResetComputerCount () {
			computerCount=0;
		}
		public int GetComputerCount () {
			return computerCount;
		}
        /// <summary>
        /// Restores the starting bonus of 2000; Start calls this, and Summary calls it after a lost
        /// day.
        /// </summary>
        public void ResetSurvivalBonus () {
			survivalBonus=2000;
		}
		public int GetSurvivalBonus () {
			return survivalBonus;
		}
        public bool GetDidHKHitTreasureTrigger1(){
            return didHKHitTreasureTrigger1;
		}
		public void SetDidHKHitTreasureTrigger1True () {
			didHKHitTreasureTrigger1=true;
		}
        public void SetDidHKHitTreasureTrigger1False () {
			didHKHitTreasureTrigger1=false;
		}
        public bool GetCanDropRight(){
            return canDropRight;
        }
        public void SetCanDropRightTrue(){
            canDropRight=true;
        }
        public void SetCanDropRightFalse(){
            canDropRight=false;
        }
        public bool GetCanDropLeft(){
            return canDropLeft;
        }
        public void SetCanDropLeftTrue(){
            canDropLeft=true;
        }
        public void SetCanDropLeftFalse(){
            canDropLeft=false;
        }
        public bool GetCanDropTOPRight(){
            return canDropTOPRight;
        }
        public void SetCanDropTOPRightTrue(){
            canDropTOPRight=true;
        }
        public void SetCanDropTOPRightFalse(){
            canDropTOPRight=false;
        }
        public bool GetCanDropTOPLeft(){
            return canDropTOPLeft;
        }
        public void SetCanDropTOPLeftTrue(){
            canDropTOPLeft=true;
        }
        public void SetCanDropTOPLeftFalse(){
            canDropTOPLeft=false;
        }
        public bool GetCanDropGreenLeft(){
            return canDropGreenLeft;
        }
        public void SetCanDropGreenLeftTrue(){
            canDropGreenLeft=true;
        }
        public void SetCanDropGreenLeftFalse(){
            canDropGreenLeft=false;
        }
        public bool GetCanDropGreenRight(){
            return canDropGreenRight;
        }
        public void SetCanDropGreenRightTrue(){
            canDropGreenRight=true;
        }
        public void SetCanDropGreenRightFalse(){
            canDropGreenRight=false;
        }
        public bool GetCanGoAroundTheWorld(){
            return canGoAroundTheWorld;
        }
        public void SetCanGoAroundTheWorldTrue(){
            canGoAroundTheWorld=true;
        }
        public void SetCanGoAroundTheWorldFalse(){
            canGoAroundTheWorld=false;
        }

        public Camera cameraScene;

		/// <summary>
		/// The scene name that loadHighScore passes to SceneManager.LoadScene.
		/// </summary>
		static string HIGHSCORE = "HighScore";
}
