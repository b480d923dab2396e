/*
 * Mirrors one or two source Text components into the Text on this object. Each frame that target
 * is set, Update fires onupdate, and the public format methods build the string shown.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class SynchroText : MonoBehaviour
{
    public string connect12 = "/";
    public Text target;
    public Text target2;
    public string target2_pattern;
    public int target2_i;
    public UnityEvent onupdate;

    private Text text;

    void Start()
    {
        // Cached once in Start, and every format method writes through it.
        text = GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        if (target != null)
        {
            onupdate.Invoke();
        }
    }

    public void synchroFormat()
    {
        text.text = target.text;
    }

    public void synchroFormat1()
    {
        text.text = string.Format("{0}{1}{2}", target.text, connect12, YP.get(target2.text, target2_pattern, target2_i));
    }

    public void synchroFormat3()
    {
        // Joins both texts with a space and a fixed suffix, so "Hero" and "5" give "Hero 5级".
        text.text = string.Format("{0} {1}级", target.text, target2.text);
    }
}
