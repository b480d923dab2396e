/*
 * Toggles between the gong and fang objects through the write-only state property. Any other
 * value, such as the 0 that Start sets, hides both.
 */
using UnityEngine;

public class GongFang : MonoBehaviour
{
    public GameObject gong_go, fang_go;

    public static class State
    {
        public const int gong = 1;
        public const int fang = 2;
    }

    public int state
    {
        set
        {
            // Both objects are hidden first, so at most one is ever shown.
            gong_go.SetActive(false);
            fang_go.SetActive(false);
            switch (value)
            {
                case State.gong:
                    {
                        gong_go.SetActive(true);
                    }
                    break;
                case State.fang:
                    {
                        fang_go.SetActive(true);
                    }
                    break;
                default: break;
            }
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        state = 0;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
