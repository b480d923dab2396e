/*
 * Shows a value out of a total as text plus an Image fill. Both numbers are read back from the
 * Text fields, so the text itself holds the state.
 */
using UnityEngine;
using UnityEngine.UI;

public class ProessBar : MonoBehaviour
{
    public Image image;
    public Text total_txt;
    public Text current_txt;
    public bool isupdate;
    public int total {
        get { return int.Parse(total_txt.text); }
        set { total_txt.text = value.ToString(); }
    }

    public int current {
        get { return int.Parse(YP.get(current_txt.text, "\\d+", 0)); }
        set {
            // Clamps to [0, total] before writing. For example, a total of 200 and a value of 250
            // give 200 and a full fill of 1.
            value = Mathf.Clamp(value, 0, total);
            current_txt.text = value.ToString();
            image.fillAmount = current* 1f / total;
        }
    }

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Setting current to itself each frame refreshes the fill from whatever the text now
        // shows.
        if (isupdate) { current = current; }
    }
}
