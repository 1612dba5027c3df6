using UnityEngine;

public class LivesTextController : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // TextMesh counterpart of LivesLabel, refreshed every frame.
        GetComponent<TextMesh>().text = string.Empty + arcadeController.instance.getLives();
    }

}
