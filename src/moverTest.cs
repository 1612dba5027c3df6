using UnityEngine;

/// <summary>
/// Both callbacks are empty, so this component does no work per frame.
/// </summary>
public class moverTest : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
    }

    void FixedUpdate()
    {
    }
}
