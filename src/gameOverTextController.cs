using UnityEngine;

public class GameOverTextController : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Set every frame, so any other write to this label is overwritten.
        GetComponent<GUIText>().text = "Game Over";
    }

}
