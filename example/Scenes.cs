/*
 * Builds the scenes in code by creating GameObjects, attaching components and filling their fields
 * before the first frame wakes them. Level holds the whole playfield, spawners, message prefabs
 * and HUD. HighScore holds only the score table and a timer, and relies on the MainMenu object
 * that Level created surviving the load. Helpers at the end share the placing, tagging, prefab
 * marking, colliders, bodies and blank named clips and sprites.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The host's part of the scenes: builds in code the objects that Unity's scene files would hold,
/// wired as the scripts expect. Art and sound are blank named placeholders.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        Engine.Register("Level", Level);
        Engine.Register("HighScore", HighScore);
        // The MainMenu scene builds nothing; the MainMenu object itself is created by Level.
        Engine.Register("MainMenu", () => { });
    }

    /// <summary>
    /// HighScoreController reads MainMenu.instance.playerOneScore in Awake, so this scene only
    /// works after Level, whose MainMenu keeps itself across loads with DontDestroyOnLoad.
    /// </summary>
    static void HighScore()
    {
        Make("HighScore", 0, 0).AddComponent<HighScoreController>();
        GameObject timer = Make("Timer", 0, 0);
        timer.AddComponent<TextMesh>();
        timer.AddComponent<TimerController>();
    }

    public static void Level()
    {
        // MainMenu's Awake destroys any second instance, so a reloaded Level keeps the first one
        // and its clip lists. MainMenu.PlaySFX indexes rndGameSounds, so sound numbers must stay
        // below 13.
        MainMenu menu = Make("MainMenu", 0, 0).AddComponent<MainMenu>();
        menu.music = Clips("music", 5);
        menu.rndGameSounds = Clips("rndGameSound", 13);
        menu.deathSounds = Clips("deathSound", 4);
        menu.chimeSounds = Clips("chimeSound", 3);
        menu.swooshSounds = Clips("swooshSound", 2);

        GameObject sound = Make("SoundManager", 0, 0);
        SoundManager soundManager = sound.AddComponent<SoundManager>();
        // SoundManager copies this list into its static trackList in Awake, so it must be filled
        // here, before the first frame. Tracks 0 to 2 each get their own AudioSource; only track
        // 0, the music, loops.
        soundManager.tracks = new List<TrackClass>();
        for (int i = 0; i < 3; i++)
            soundManager.tracks.Add(new TrackClass { id = i, audioSource = sound.AddComponent<AudioSource>(), trackVolume = 1f, loop = i == 0 });

        // The floor, the wrap bands' ledges at both edges (mid band -1 to 1, top band from 3) and
        // the moving platform between them.
        Box(Make("Ground", 0, -10, "ground"), 40, 2);
        // Each ledge is 5 wide, so the one at x = 15.5 spans 13 to 18 and reaches past the wrap
        // triggers at ±16.5.
        foreach (float x in new[] { -15.5f, 15.5f })
        {
            Box(Make("MidPlatform", x, -1, "ground"), 5, 1);
            Box(Make("TopPlatform", x, 3, "ground"), 5, 1);
        }
        // The ground spans y -11 to -9 and x -20 to 20. This platform's top sits at -4.25, between
        // the floor and the mid ledges.
        GameObject mover = Make("MovingPlatform", 0, -4.5f, "Mover");
        Box(mover, 4, 0.5f);
        mover.AddComponent<MovingPlatformController>().speed = 2;

        // Shown in the bonus round only, with the treasure and the burger and key spots.
        GameObject topPlatforms = Make("TopPlatforms", 0, 7);
        // The treasure's box spans y 7.5 to 8.5 and sits on the left bonus platform, whose top is
        // at 7.25.
        GameObject treasure = Make("MegaTreasure", -13, 8, "MegaTreasure");
        GameObject burgerSpot = Make("BonusBurgerSpot", -9, 8.25f);
        GameObject keySpot = Make("BonusKeySpot", 9, 8.25f);
        // At x = ±9 and 12 wide, the two bonus platforms span 3 to 15 on each side and leave a gap
        // from -3 to 3.
        foreach (float x in new[] { -9f, 9f })
            Box(Child(Make("BonusPlatform", x, 7, "ground"), topPlatforms), 12, 0.5f);
        foreach (GameObject o in new[] { treasure, burgerSpot, keySpot }) Child(o, topPlatforms);
        Box(treasure, 1, 1, true);
        treasure.AddComponent<SpriteRenderer>();
        MegaTreasureController treasureController = treasure.AddComponent<MegaTreasureController>();
        treasureController.openMegaTreasure = new Sprite { name = "openMegaTreasure" };
        treasureController.closedMegaTreasure = new Sprite { name = "closedMegaTreasure" };

        // The cave entrance is a 1.5 by 2 trigger standing on the floor at x 8. CaveTop, tagged
        // for the scripts to tell it apart, is a separate trigger just above it.
        GameObject cave = Make("Cave", 8, -8);
        Box(cave, 1.5f, 2, true);
        cave.AddComponent<CaveEnter>();
        Box(Make("CaveTop", 8, -6.5f, "CaveTop"), 1.5f, 1, true);

        // Both zoo keepers are kinematic, so gravity and collisions do not push them. They start
        // at the left edge of the floor, beside the ledge.
        GameObject zooKeeper = Make("ZooKeeper", -15.5f, -8.5f);
        Body(zooKeeper, true);
        zooKeeper.AddComponent<Animator>();
        zooKeeper.AddComponent<ZooKeeperController>().sprites = Sprites("zooKeeper", 2);
        GameObject redHat = Make("ZooKeeperRedHat", -17.5f, -8.5f);
        // The red-hat keeper's mover gets its own body and speed 3. Its Animator is handed to the
        // player at the end of the player's setup.
        zooKeeperMovement2 redHatMovement = redHat.AddComponent<zooKeeperMovement2>();
        redHatMovement.zooKeeperRedHat = Body(redHat, true);
        redHatMovement.moveSpeed = 3;
        Animator redHatAnimator = redHat.AddComponent<Animator>();

        // A prefab, so it takes no part in frames until copied. The player gets it as
        // overHeadScore, and floatingScore writes through its own TextMesh.
        GameObject popup = Prefab("Popup", "Untagged");
        Body(popup, true);
        floatingScore floating = popup.AddComponent<floatingScore>();
        floating.localTxtObj = popup.AddComponent<TextMesh>();
        floating.speed = 1;

        // Centred at y -8.5 with a 1-high box, the player's bottom is at -9, resting exactly on
        // the floor's top.
        GameObject player = Make("Player", -4, -8.5f, "Player");
        Body(player, false);
        Box(player, 1, 1);
        player.AddComponent<SpriteRenderer>();
        player.AddComponent<Animator>();
        PlayerController playerController = player.AddComponent<PlayerController>();
        playerController.jumpSpeed = 12;
        playerController.moveSpeed = 5;
        playerController.frameSeconds = 0.1f;
        playerController.sprites = Sprites("player", 6);
        playerController.overHeadScore = new List<GameObject> { popup };
        playerController.chimeSounds = Clips("chime", 1);
        // Lets the player's script drive the red-hat keeper's animation.
        playerController.animZooKeeper = redHatAnimator;

        // Starts inactive, so none of its components run until arcadeController, which holds it,
        // switches it on.
        GameObject snake = Make("Snake", 12, 6);
        snake.AddComponent<SpriteRenderer>();
        snake.SetActive(false);

        // Every entry is a prefab, so no message shows until it is copied into the scene. The four
        // plain ones carry fixed text and no script.
        arcadeController arcade = Make("ArcadeController", 0, 0).AddComponent<arcadeController>();
        arcade.TextObjects = new List<GameObject>
        {
            Message<ItemsTextController, GUIText>("ItemsText"),
            Message<KidsTextController, GUIText>("KidsText"),
            Message<BonusTextController, TextMesh>("BonusText"),
            Message<NextDayTextController, TextMesh>("NextDayText"),
            Message<GameOverTextController, GUIText>("GameOverText"),
            Message<IntroTXTMsg, TextMesh>("IntroText"),
            Message<IntroTXTMsgSurvive, TextMesh>("IntroSurviveText"),
            Message<avoidTXTController, TextMesh>("AvoidText"),
            Message<collectTXTController, TextMesh>("CollectText"),
            PlainMessage("BonusIntroText", "Bonus Round!"),
            PlainMessage("BonusOutroText", "Bonus Round Over"),
            PlainMessage("TreasureOpenedText", "Treasure Opened!"),
            PlainMessage("TreasureMissedText", "Treasure Missed"),
        };
        GameObject center = Make("CenterOfScreen", 0, 2);
        // A 3D Rigidbody, unlike the 2D bodies elsewhere in the level; arcadeController takes it
        // as the screen centre.
        arcade.centerOfScreen = center.AddComponent<Rigidbody>();
        arcade.bonusBurgerTransform = burgerSpot.transform;
        arcade.bonusKeyTransform = keySpot.transform;
        arcade.snake = snake;
        arcade.Harambe = player;
        arcade.topPlatforms = topPlatforms;
        // Camera and screen centre share x 0, y 2.
        arcade.cameraScene = Make("Main Camera", 0, 2).AddComponent<Camera>();

        GameObject kidSpawner = Make("SpawnerKid", 0, 11);
        SpawnerKid spawnerKid = kidSpawner.AddComponent<SpawnerKid>();
        spawnerKid.Spawner = kidSpawner.AddComponent<Rigidbody>();
        spawnerKid.spawnWait = 1;
        // Two kid prefabs tagged "Kid", which Program counts. Each is dropped from y 11, below the
        // title ledge.
        spawnerKid.kids = new List<GameObject> { Kid<KidMovementLeft>("KidLeft"), Kid<KidMovement>("KidRight") };

        GameObject fruitSpawner = Make("SpawnerFruit", 0, 9);
        fruitSpawner.AddComponent<Rigidbody>();
        SpawnerFruit spawnerFruit = fruitSpawner.AddComponent<SpawnerFruit>();
        // Drops land between x -15 and 15, inside the wrap triggers at ±16.5.
        spawnerFruit.xMin = -15;
        spawnerFruit.xMax = 15;
        spawnerFruit.fruitLife = 10;
        spawnerFruit.eggLife = 10;
        spawnerFruit.fruits = new List<GameObject>();
        // The five fruits share the tag "Item" and carry BonusItemController. The nine loops after
        // them are tagged by their own name instead. Every Item call adds its prefab to
        // SpawnerFruit.instance.fruits, 14 in all.
        foreach (string fruit in new[] { "Banana", "Apple", "Orange", "Grapes", "Cherry" })
            Item(fruit, "Item").AddComponent<BonusItemController>();
        foreach (string tag in new[] { "ExtraLife", "Hamburger", "EasterEggItem", "Computer", "MoneyBag", "MegaTreasure", "Pizza", "NunChucks", "GreenPotion" })
            Item(tag, tag);

        // Drop triggers: pairs at the edges of each wrap band, and the combos on the floor.
        Trigger<greenTriggerLeft>(-16.5f, -8.5f);
        // Wrap pairs sit at y -8.5 on the floor, 0 just above the mid ledges' top at -0.5, and 4
        // just above the top ledges.
        Trigger<greenTriggerRight>(16.5f, -8.5f);
        Trigger<ComputerTriggerLeft>(-16.5f, 0);
        Trigger<ComputerTriggerRight>(16.5f, 0);
        Trigger<TopTriggerLeft>(-16.5f, 4);
        Trigger<TopTriggerRight>(16.5f, 4);
        // The combo triggers are stacked in pairs on the floor, at x -12 and -2, with one more at
        // -14.5, -4 and EasterEgg at x 4.
        Trigger<BottomTrigger>(-12, -8.5f);
        Trigger<topChuckTrigger>(-12, -6);
        Trigger<nunChuckTrigger>(-14.5f, -4);
        Trigger<TreasureTrigger1>(-2, -8.5f);
        Trigger<TreasureTrigger2>(-2, -6);
        Trigger<EasterEgg>(4, -8.5f);

        // The burger and key are prefabs with only trigger boxes, so they catch the player without
        // blocking him. The bonus timer shows its text at y 12.
        BonusRoundItemController bonusItems = Make("BonusRoundItems", 0, 0).AddComponent<BonusRoundItemController>();
        GameObject burger = Prefab("BonusBurger", "Hamburger");
        GameObject key = Prefab("BonusKey", "Key");
        Box(burger, 1, 1, true);
        Box(key, 1, 1, true);
        bonusItems.items = new List<GameObject> { burger, key };
        GameObject bonusTimer = Make("BonusTimer", 0, 12);
        bonusTimer.AddComponent<TextMesh>();
        bonusTimer.AddComponent<BonusTimerController>();

        // The HUD: the figures that follow arcadeController, the labels and their shadows.
        GameObject score = Hud<Score, TextMesh>("HUD Score", -14, 13).gameObject;
        // Shadows are placed at the origin and given guiCopy, the object whose text they follow.
        // Every "HUD " name is picked up by Program.Screen; only Score, Lives and Day are printed.
        Hud<ScoreShadow, TextMesh>("HUD ScoreShadow", 0, 0).guiCopy = score;
        Hud<threeDEETextShadow, TextMesh>("HUD ScoreShadow3D", 0, 0).guiCopy = score;
        Hud<LivesTextController, TextMesh>("HUD Lives", 10, 13);
        GameObject livesLabel = Hud<LivesLabel, GUIText>("HUD LivesLabel", 8, 13).gameObject;
        Hud<LivesLabelShadow, GUIText>("HUD LivesLabelShadow", 0, 0).guiCopy = livesLabel;
        Hud<DayTextController, TextMesh>("HUD Day", 14, 13);
        // The two labels have fixed text and no script.
        GameObject scoreLabel = Make("HUD ScoreLabel", -16, 13);
        scoreLabel.AddComponent<GUIText>().text = "Score";
        GameObject daysLabel = Make("HUD DaysLabel", 12, 13);
        daysLabel.AddComponent<GUIText>().text = "Day";
        Hud<gameScoreShadow, GUIText>("HUD ScoreLabelShadow", 0, 0).guiCopy = scoreLabel;
        Hud<ScoreOverheadShadow, GUIText>("HUD ScoreOverheadShadow", 0, 0).guiCopy = scoreLabel;
        Hud<DaysLabelShadow, GUIText>("HUD DaysLabelShadow", 0, 0).guiCopy = daysLabel;
        Hud<avoidShadowController, GUIText>("HUD AvoidShadow", 0, 0).guiCopy = daysLabel;
        // Item counters along the top row, 3 apart from x -6 to 6.
        Hud<HamburgerTextController, TextMesh>("HUD Hamburgers", -6, 13);
        Hud<ComputerTextController, TextMesh>("HUD Computers", -3, 13);
        Hud<Pizza_Text_Controller, TextMesh>("HUD Pizzas", 0, 13);
        Hud<nunChuckText_Controller, TextMesh>("HUD NunChucks", 3, 13);
        Hud<TreasureTextController, TextMesh>("HUD Treasures", 6, 13);

        // Scenery: clouds, and the gorilla of the title standing on its ledge above the spawn line.
        foreach (float x in new[] { -8f, 10f })
        {
            // Clouds have kinematic bodies, so gravity does not move them.
            GameObject cloud = Make("Cloud", x, 10);
            Body(cloud, true);
            cloud.AddComponent<Cloud>();
        }
        // The ledge's top is at 12.25 and the title's 1-high box is centred at 12.75. The
        // non-kinematic title therefore rests on the ledge, above the kid spawner at y 11.
        Box(Make("TitleLedge", 0, 12), 3, 0.5f);
        GameObject title = Make("HarambeAnimation", 0, 12.75f);
        Body(title, false);
        Box(title, 1, 1);
        title.AddComponent<SpriteRenderer>();
        HarambeAnimation titleAnimation = title.AddComponent<HarambeAnimation>();
        titleAnimation.frameSeconds = 0.25f;
        titleAnimation.sprites = Sprites("harambe", 4);
        titleAnimation.deathSprites = Sprites("harambeDeath", 2);
    }

    /// <summary>
    /// A message prefab with a text component of type TText and the script of type TScript that
    /// drives it.
    /// </summary>
    static GameObject Message<TScript, TText>(string name) where TScript : MonoBehaviour, new() where TText : Component, new()
    {
        GameObject o = Prefab(name, "Untagged");
        o.AddComponent<TText>();
        o.AddComponent<TScript>();
        return o;
    }

    static GameObject PlainMessage(string name, string text)
    {
        GameObject o = Prefab(name, "Untagged");
        o.AddComponent<TextMesh>().text = text;
        return o;
    }

    /// <summary>
    /// Only TextMesh HUD figures get font size 40; GUIText ones keep their default.
    /// </summary>
    static TScript Hud<TScript, TText>(string name, float x, float y) where TScript : MonoBehaviour, new() where TText : Component, new()
    {
        GameObject o = Make(name, x, y);
        if (o.AddComponent<TText>() is TextMesh mesh) mesh.fontSize = 40;
        return o.AddComponent<TScript>();
    }

    /// <summary>
    /// Movement speed 3, with animation frames every 0.2 s. Sprites are named after the prefab, for
    /// example KidLeft0 to KidLeft2.
    /// </summary>
    static GameObject Kid<T>(string name) where T : MonoBehaviour, new()
    {
        GameObject kid = Prefab(name, "Kid");
        Body(kid, false);
        Box(kid, 0.8f, 1);
        kid.AddComponent<SpriteRenderer>();
        T movement = kid.AddComponent<T>();
        // Only the script type that was added matches, so the two lines set the same values on
        // different classes.
        if (movement is KidMovement right) { right.speed = 3; right.frameSeconds = 0.2f; right.sprites = Sprites(name, 3); }
        if (movement is KidMovementLeft left) { left.speed = 3; left.frameSeconds = 0.2f; left.sprites = Sprites(name, 3); }
        return kid;
    }

    /// <summary>A dropped item: a solid box that lands, then a trigger box that the player picks up.</summary>
    static GameObject Item(string name, string tag)
    {
        GameObject item = Prefab(name, tag);
        Body(item, false);
        Box(item, 0.6f, 0.6f);
        // The 0.8 trigger reaches 0.1 past each side of the 0.6 solid box, so the player touches
        // the trigger without the solid box stopping him first.
        Box(item, 0.8f, 0.8f, true);
        item.AddComponent<SpriteRenderer>();
        SpawnerFruit.instance.fruits.Add(item);
        return item;
    }

    static void Trigger<T>(float x, float y) where T : MonoBehaviour, new()
    {
        // The object is named after its script type, for example "greenTriggerLeft".
        GameObject o = Make(typeof(T).Name, x, y);
        Box(o, 1, 1, true);
        o.AddComponent<T>();
    }

    static GameObject Make(string name, float x, float y, string tag = "Untagged")
    {
        var o = new GameObject(name) { tag = tag };
        // Every object is placed at z = 1, whatever its x and y.
        o.transform.position = new Vector3(x, y, 1);
        return o;
    }

    /// <summary>
    /// Builds at the origin, then marks the object as a prefab through Engine.MakePrefab; Engine
    /// leaves it out of frames and of Engine.Objects.
    /// </summary>
    static GameObject Prefab(string name, string tag) => Engine.MakePrefab(Make(name, 0, 0, tag));

    static GameObject Child(GameObject o, GameObject parent)
    {
        o.transform.parent = parent.transform;
        return o;
    }

    static Collider2D Box(GameObject o, float width, float height, bool trigger = false)
    {
        Collider2D box = o.AddComponent<Collider2D>();
        box.size = new Vector2(width, height);
        box.isTrigger = trigger;
        return box;
    }

    static Rigidbody2D Body(GameObject o, bool kinematic)
    {
        Rigidbody2D body = o.AddComponent<Rigidbody2D>();
        body.isKinematic = kinematic;
        return body;
    }

    static List<AudioClip> Clips(string name, int count)
    {
        var clips = new List<AudioClip>();
        // Names run from 0, so Clips("music", 5) gives music0 to music4.
        for (int i = 0; i < count; i++) clips.Add(new AudioClip { name = name + i });
        return clips;
    }

    static Sprite[] Sprites(string name, int count)
    {
        var sprites = new Sprite[count];
        // Sprites("player", 6) gives player0 to player5.
        for (int i = 0; i < count; i++) sprites[i] = new Sprite { name = name + i };
        return sprites;
    }
}
