/*
 * When a spawned kid leaves this trigger, the kid is removed, the fruit spawner drops a bonus and
 * the controller's cave count goes up by one.
 */
using UnityEngine;

public class CaveEnter : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerExit2D(Collider2D other)
    {
        // Names must match exactly; instances made with Instantiate carry the "(Clone)" suffix, so
        // only spawned copies of these six prefabs count and other colliders pass untouched.
        string kidLeft = "KidLeft(Clone)";
        string kidRight = "KidRight(Clone)";
        string kidLeftBlue = "KidLeftBlue(Clone)";
        string kidRightBlue = "KidRightBlue(Clone)";
        string kidLeftYellow = "KidLeftYellow(Clone)";
        string kidRightYellow = "KidRightYellow(Clone)";

        if (other.name == kidRight || other.name == kidLeft ||
            other.name == kidRightBlue || other.name == kidLeftBlue ||
            other.name == kidRightYellow || other.name == kidLeftYellow)
        {
            Destroy(other.gameObject);
            SpawnerFruit.instance.DropBonus();
            arcadeController.instance.AddCaveCount();
        }

    }

}
