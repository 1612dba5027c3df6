using UnityEngine;

public class DayTextController : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Rebuilt every frame, so the label always shows the controller's current day.
        GetComponent<TextMesh>().text = string.Empty + arcadeController.instance.getCurrentDay();
    }

}
