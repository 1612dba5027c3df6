/*
 * Keeps one shared instance that, when InitBonusround is called, spawns the burger prefab (items
 * entry 0) and the key prefab (entry 1) as children of two transforms held by
 * arcadeController.instance. Awake removes any later duplicate.
 */
using System.Collections.Generic;
using UnityEngine;

public class BonusRoundItemController : MonoBehaviour {
    private GameObject hamburger;
    private GameObject key;

    public List<GameObject> items;

    private Vector2 startPointHamburger;
    public static BonusRoundItemController instance;

    void Awake () {
        Debug.Log ("start arcade controller");
        //create singleton for the BonusRoundItemController
        if ((instance != null && instance != this)) {
            // Destroying the whole GameObject rather than only this component removes the
            // duplicate, and the return keeps it from replacing instance.
            Destroy (gameObject);
            return;
        }
        instance = this;
    }
    void Start () { }

    public void InitBonusround () {
        hamburger = Instantiate (
            GetHamburger (),
            arcadeController.instance.bonusBurgerTransform
        );
        key = Instantiate (
            GetKey (),
            arcadeController.instance.bonusKeyTransform
        );
    }

    private GameObject GetKey () {
        Debug.Log ("Build a Key");
        var tmpArray = items.ToArray ();

        GameObject key = tmpArray[1];
        return key;
    }

    private GameObject GetHamburger () {
        Debug.Log ("Build a Burger");
        var tmpArray = items.ToArray ();

        GameObject burger = tmpArray[0];
        return burger;
    }
}
