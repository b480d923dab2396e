using UnityEngine;
using UnityEngine.Events;

public class OnFirstGame : MonoBehaviour
{
    public UnityEvent onfirstGame;
    public bool firstGame
    {
        // Key is the object name plus a suffix, so objects sharing a name share the flag. True
        // until something sets it false; Start never clears it.
        get { return PlayerPrefs.GetInt(name+"firstGame",1)>0; }
        set
        {
            PlayerPrefs.SetInt(name + "firstGame", value?1:0);
        }
    }
    // Start is called before the first frame update
    void Start()
    {
        if (firstGame) {
            print(string.Format("firstGame:{0}", name));
            onfirstGame.Invoke();
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
