/*
 * Keeps an on/off setting in PlayerPrefs under a key built from the object's path, defaulting to
 * on. Setting it also hides close_go when on and shows it when off.
 */
using UnityEngine;
using UnityEngine.UI;

public class BtnState : MonoBehaviour
{
    string key
    {
        get
        {
            return "BtnState" + YP.getGameObjectPath(transform);
        }
    }
    public bool state
    {
        get
        {
            return PlayerPrefs.GetInt(key + "state", 1) > 0;
        }
        set
        {
            PlayerPrefs.SetInt(key + "state", (value) ? 1 : 0);
            close_go.SetActive(!value);
        }
    }

    public GameObject close_go;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
