using System.Collections.Generic;
using UnityEngine;

public class ZhanyiSet : MonoBehaviour
{
    public List<ZhanyiItem> zhanyiItems;
    public void clear()
    {
        foreach (ZhanyiItem item in zhanyiItems)
        {
            item.isCurrent = false;
        }
    }

    public int max_zhanyi
    {
        get
        {
            // Returns the index just before the first locked item. That is -1 when item 0 is
            // locked, and the last index when all are unlocked.
            for (int i = 0; i < zhanyiItems.Count; i++)
            {
                ZhanyiItem item = zhanyiItems[i];
                if (!item.select_btn_interable)
                {
                    return i - 1;
                }
            }
            return zhanyiItems.Count - 1;
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        clear();
        // Needs ZhanYiManage to exist in the scene.
        zhanyiItems[FindObjectOfType<ZhanYiManage>().zhanyi_index].isCurrent = true;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
