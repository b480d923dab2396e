/*
 * Switches between screens laid out side by side, where the current one is the UIItem moved to its
 * parent's x position. Each switch first returns every item to its starting position, then moves
 * the chosen one, and then raises onSwitchUI. local reads and rewrites the run of Chinese
 * characters at the end of local_txt through the YP regex helpers.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class UIControle : MonoBehaviour
{
    public List<UIItem> uiItems;
    public UnityEvent onSwitchUI;
    public Text local_txt;
    public UIItem emptyitem;
    // Start is called before the first frame update
    void Start()
    {
    }


    /// <summary>
    /// The pattern matches Chinese characters only at the end of the text. For "abc中文", get returns
    /// "中文", and setting "新" gives "abc新". With no trailing Chinese, get returns "" and set leaves
    /// the text unchanged.
    /// </summary>
    public string local { get => YP.get(local_txt.text, YP.hanzi + "$", 0); set => local_txt.text = YP.set(local_txt.text, YP.hanzi + "$", 0, value); }

    public void init()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Returns emptyitem when no item is current.
    /// </summary>
    public UIItem currentUI
    {
        get
        {
            // Returns the first item, in list order, that sits at its parent's x.
            foreach (UIItem item in uiItems)
            {
                if (item.isCurrent)
                {
                    return item;
                }
            }
            return emptyitem;
        }
        set
        {
            value.setCurrentUI();
        }
    }

    /// <summary>
    /// Every item is reset before the match is moved. If no name matches, nothing is current
    /// afterwards, and onSwitchUI still fires.
    /// </summary>
    public void setCurrentUIByName(string uiname)
    {
        foreach (UIItem item in uiItems)
        {
            item.resumePosition();
            if (item.name == uiname)
            {
                currentUI = item;
            }
        }
        onSwitchUI.Invoke();
    }

    public void setCurrentUIByIndex(int index)
    {
        foreach (UIItem item in uiItems)
        {
            item.resumePosition();
        }
        // A negative index only resets the positions, which leaves no item current.
        if (index > -1)
        {
            currentUI = uiItems[index];
        }
        onSwitchUI.Invoke();
    }

    /// <summary>
    /// Returns the first component of type T found across the items, or default when none has one.
    /// </summary>
    public T getUIData<T>()
    {
        foreach (UIItem item in uiItems)
        {
            T data = item.GetComponent<T>();
            if (data != null)
            {
                return data;
            }
        }
        return default;
    }

    public bool ishome
    {
        get
        {
            // Unity's bool conversion treats a missing or destroyed item as false, and that case
            // counts as home. Otherwise home means the current item's name does not contain
            // "eventPlane".
            return currentUI? !currentUI.name.Contains("eventPlane") : true;
        }        
    }
}
