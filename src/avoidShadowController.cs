using UnityEngine;

/// <summary>
/// Places this text just under and in front of guiCopy and keeps copying its text every frame.
/// </summary>
public class avoidShadowController : MonoBehaviour {
    public GameObject guiCopy;
    // Use this for initialization
    void Awake() {
        // 0.0125 lower and 1 unit nearer on z than guiCopy; the starting transform position is
        // discarded.
        Vector3 pos = new Vector3(guiCopy.transform.position.x,guiCopy.transform.position.y-0.0125f, guiCopy.transform.position.z-1f);
        transform.position = pos;

    }

    // Update is called once per frame
    void Update () {
        GetComponent<GUIText>().text = guiCopy.GetComponent<GUIText>().text;
    }
}
