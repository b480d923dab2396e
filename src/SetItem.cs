using UnityEngine;

public class SetItem : MonoBehaviour
{

    public BtnState open_state;
    public BtnState close_state;

    string key
    {
        // Key comes from the object's hierarchy path, so renaming or moving the object loses the
        // saved state.
        get { return "SetItem" + YP.getGameObjectPath(transform); }
    }

    public bool state
    {
        get { return PlayerPrefs.GetInt(key+"state", 1) > 0; }
        set
        {
            PlayerPrefs.SetInt(key + "state", value?1:0);
            open_state.state = !value;
            close_state.state = value;
        }
    }
    // Start is called before the first frame update
    void Start()
    {
        // Reassigning pushes the saved value to both buttons, which always show opposite states.
        state = state;

    }

    // Update is called once per frame
    void Update()
    {

    }
}
