/*
 * Shows the open chest sprite only while the controller reports the treasure open during a bonus
 * round. Otherwise it shows the closed sprite, and both flags are rechecked every frame.
 */
using UnityEngine;

public class MegaTreasureController : MonoBehaviour
{
    public Sprite openMegaTreasure;
    public Sprite closedMegaTreasure;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        if (arcadeController.instance.treasureOpen == true && arcadeController.instance.isBonusRound == true)
        {
            GetComponent<SpriteRenderer>().sprite = openMegaTreasure;
        }
        else
        {
            GetComponent<SpriteRenderer>().sprite = closedMegaTreasure;
        }

    }

}
