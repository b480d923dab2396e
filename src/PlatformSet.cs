using UnityEngine;


/// <summary>
/// Holds the platform type chosen in the inspector; this class does nothing with it.
/// </summary>
public class PlatformSet : MonoBehaviour
{
    
    public playformType type;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
