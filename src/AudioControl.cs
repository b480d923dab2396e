using UnityEngine;

/// <summary>
/// Empty component; it holds no state and does no work at present.
/// </summary>
public class AudioControl : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
