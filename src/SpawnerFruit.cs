/*
 * Spawns bonus pickups by instantiating prefabs from the fruits list at a random x between xMin
 * and xMax and a fixed height. It then schedules each clone's destruction after a set lifetime.
 * Each public drop method pairs with a private getter that returns one fixed index of fruits,
 * while DropBonus picks at random from the front of the list. Every spawn takes the rotation of
 * the Rigidbody fetched in Start, so Start must have run before any drop is called, and fruits
 * needs at least 14 prefabs for every getter to find its slot.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SpawnerFruit : MonoBehaviour
{
    /// <summary>
    /// Static handle assigned in the constructor; if several spawners exist, it points at the last
    /// one constructed.
    /// </summary>
    public static SpawnerFruit instance;
    public Rigidbody rb;
    public float speed;

    public float xMin;
    public float xMax;

    /// <summary>
    /// Lifetime in seconds for clones spawned by DropBonus.
    /// </summary>
    public float fruitLife;
    /// <summary>
    /// Lifetime in seconds for every other dropped item, the green potion included.
    /// </summary>
    public float eggLife;
    public int update;
    /// <summary>
    /// Prefab table read by position: slots 5 through 13 hold the fixed items fetched below, and
    /// the slots before them feed getFruit.
    /// </summary>
    public List<GameObject> fruits;
    /// <summary>
    /// Holds only the most recent clone, so each drop overwrites the previous reference.
    /// </summary>
    private GameObject bonusObject;
    private long count;

    private void Start()
    {
        // Replaces any Rigidbody set in the inspector; the drop methods read only its rotation.
        rb = GetComponent<Rigidbody>();
    }

    public SpawnerFruit()
        {
            instance = this;
            bonusObject = null;
        }

    void Update()
    {
    }
    

    void FixedUpdate()
    {
        
        
    }

    public void DropComputer()
    {
        // The float overload of Random.Range includes both ends, so an item can land exactly on
        // xMin or xMax.
        float x = UnityEngine.Random.Range(xMin, xMax);

        Vector3 pos = new Vector3(x, 9f, 1);
        Quaternion rotation = rb.rotation;

        rotation.y = 90f;
        int rotationRare = UnityEngine.Random.Range(0, 12);
        bonusObject = Instantiate(getComputer(), pos, rotation);
        // The delayed Destroy removes the clone eggLife seconds after it spawns, whether or not
        // anything else touches it.
        Destroy(bonusObject, eggLife);
    }

    private GameObject getComputer()
    {
        GameObject[] temp = fruits.ToArray();
        GameObject fruit = temp[8];
        return fruit;
    }

    public void DropHamburger()
    {
        float x = UnityEngine.Random.Range(xMin, xMax);

        Vector3 pos = new Vector3(x, 9f, 1);
        Quaternion rotation = rb.rotation;

        rotation.y = 90f;
        int rotationRare = UnityEngine.Random.Range(0, 12);
        bonusObject = Instantiate(getHamburger(), pos, rotation);
        Destroy(bonusObject, eggLife);
    }

    private GameObject getHamburger()
    {
        GameObject[] temp = fruits.ToArray();
        GameObject fruit = temp[6];
        return fruit;
    }

    public void DropExtraLife()
    {
        float x = UnityEngine.Random.Range(xMin, xMax);

        Vector3 pos = new Vector3(x, 9f, 1);
        Quaternion rotation = rb.rotation;

        rotation.y = 90f;
        int rotationRare = UnityEngine.Random.Range(0, 12);
        bonusObject = Instantiate(getExtraLife(), pos, rotation);
        Destroy(bonusObject, eggLife);
    }

    private GameObject getExtraLife()
    {
        GameObject[] temp = fruits.ToArray();
        GameObject fruit = temp[5];
        return fruit;
    }

    public void DropEasterEgg()
    {
        float x = UnityEngine.Random.Range(xMin, xMax);

        Vector3 pos = new Vector3(x, 9f, 1);
        Quaternion rotation = rb.rotation;

        rotation.y = 90f;
        int rotationRare = UnityEngine.Random.Range(0, 12);
        bonusObject = Instantiate(getEasterEgg(), pos, rotation);
        Destroy(bonusObject, eggLife);
    }

    private GameObject getEasterEgg()
    {
        GameObject[] temp = fruits.ToArray();
        GameObject fruit = temp[7];
        return fruit;
    }

    public void DropMoneyBag()
    {
        float x = UnityEngine.Random.Range(xMin, xMax);

        Vector3 pos = new Vector3(x, 9f, 1);
        Quaternion rotation = rb.rotation;

        rotation.y = 90f;
        bonusObject = Instantiate(getMoneyBag() , pos, rotation);
        Debug.Log("spawner drop money bag: ");
        Destroy(bonusObject, eggLife);
    }

    private GameObject getMoneyBag()
    {
        GameObject[] temp = fruits.ToArray();
        GameObject fruit = temp[9];
        return fruit;
    }

    public void DropPizza()
    {
        Debug.Log("spawner drop pizza: ");
        float x = UnityEngine.Random.Range(xMin, xMax);

        // Pizza starts at y 11, higher than the y 9 most drops use.
        Vector3 pos = new Vector3(x, 11f, 1);
        Quaternion rotation = rb.rotation;

        rotation.y = 90f;
        bonusObject = Instantiate(getPizza(), pos, rotation);
        Destroy(bonusObject, eggLife);
    }

    private GameObject getPizza()
    {
        GameObject[] temp = fruits.ToArray();
        GameObject fruit = temp[11];
        return fruit;
    }

    public void DropNunChucks()
    {
        float x = UnityEngine.Random.Range(xMin, xMax);

        // Nunchucks start higher still, at y 12.
        Vector3 pos = new Vector3(x, 12f, 1);
        Quaternion rotation = rb.rotation;

        rotation.y = 90f;
        bonusObject = Instantiate(getNunChucks(), pos, rotation);
        Destroy(bonusObject, eggLife);
    }

    private GameObject getNunChucks()
    {
        GameObject[] temp = fruits.ToArray();
        GameObject fruit = temp[12];
        return fruit;
    }

    public void DropMegaTreasure()
    {
        float x = UnityEngine.Random.Range(xMin, xMax);

        Vector3 pos = new Vector3(x, 9f, 1);
        Quaternion rotation = rb.rotation;

        rotation.y = 90f;
        bonusObject = Instantiate(getMegaTreasure(), pos, rotation);
        Destroy(bonusObject, eggLife);
    }

    private GameObject getMegaTreasure()
    {
        GameObject[] temp = fruits.ToArray();
        GameObject fruit = temp[10];
        return fruit;
    }

    /// <summary>
    /// Runs only when started as a coroutine. It waits, then drops the potion above Harambe and
    /// plays sound effect 4.
    /// </summary>
    public IEnumerator DropGreenPotion()
    {

        // Harambe's x is read before the wait, so the potion falls where Harambe stood when the
        // coroutine began, not where he is when it spawns.
        Vector3 pos = new Vector3(arcadeController.instance.Harambe.transform.position.x, 13f, 1);
        Quaternion rotation = rb.rotation;

        rotation.y = 90f;
        // The int overload excludes the upper bound, so counter is 1 or 2 and the potion appears
        // after one or two one-second waits.
        int counter = UnityEngine.Random.Range(1, 3);
        while (counter > 0)
        {

            yield return new WaitForSeconds(1.0f);
            counter--;

        }
        bonusObject = Instantiate(getGreenPotion(), pos, rotation);
        MainMenu.instance.PlaySFX(4);
        Destroy(bonusObject, eggLife);
    }

    private GameObject getGreenPotion()
    {
        GameObject[] temp = fruits.ToArray();
        GameObject fruit = temp[13];
        return fruit;
    }

    public void DropBonus()
    {
        float x = UnityEngine.Random.Range(xMin, xMax);

        Vector3 pos = new Vector3(x, 9f, 1);
        Quaternion rotation = rb.rotation;

        rotation.y = 90f;
        int easterEgg = UnityEngine.Random.Range(0, 10);
        bonusObject = Instantiate(easterEgg < 1 ? getFruit() : getFruit(), pos, rotation);
        SoundManager.PlayMusic(1, MainMenu.instance.swooshSounds[1]);
        // Uses fruitLife, not eggLife, so ordinary fruit can last a different time from the
        // special items.
        Destroy(bonusObject, fruitLife);
    }

    private GameObject getFruit()
    {
        GameObject[] temp = fruits.ToArray();
        // The int Range excludes its max. With 14 prefabs, for example, this is Range(0, 5) and
        // yields an index from 0 to 4, never reaching the fixed items from slot 5 up.
        GameObject fruit = temp[UnityEngine.Random.Range(0, temp.Length - 9)];
        return fruit;
    }
}
