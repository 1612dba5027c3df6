using UnityEngine;

public class ComputerTextController : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Rebuilt every frame, so the label always matches the current computer count.
        GetComponent<TextMesh>().text = string.Empty + arcadeController.instance.GetComputerCount();
    }

}
