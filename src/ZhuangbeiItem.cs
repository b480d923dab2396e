/*
 * Keeps one equipment slot whose item row number and enhancement level are saved in PlayerPrefs
 * under the object's path, and derives its name, attack, defence and prices from that sheet2 row.
 * Setting either saved value redraws both labels and, when the owner is alive, re-assigns the
 * owner's attack and defence so they recompute.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class ZhuangbeiItem : MonoBehaviour
{
    string key { get { return "ZhuangbeiItem_" + YP.getGameObjectPath(transform); } }
    public BuduiItem owner;
    public static List<Excel.sheet2_RowData> findTypeOf(int findtype)
    {
        // Returns the sheet2 rows of the given col_12 type whose col_10 is positive.
        return Excel.sheet2.instanse.datas.FindAll(item => item.col_12 == findtype && item.col_10 > 0);
    }
    public static int getTypeOfWeapon(Excel.sheet2_RowData sheet2_RowData)
    {
        // The tests run in order and the first match wins, so a name with both a horse word and a
        // spear word counts as type 1.
        if (sheet2_RowData.col_2.Contains("马") || sheet2_RowData.col_2.Contains("驹"))
        {
            return 1;//马
        }
        else if (sheet2_RowData.col_2.Contains("刀盾"))
        {
            return 2;//刀盾
        }
        else if (sheet2_RowData.col_2.Contains("枪"))
        {
            return 3;//枪
        }
        else if (sheet2_RowData.col_2.Contains("弓"))
        {
            return 4;//弓
        }
        else
        {
            return 0;
        }
    }
    public GameObject rowObject;
    public Text attack_txt;
    public Text defend_txt;
    public Excel.sheet2_RowData rowData
    {
        get
        {
            if (isempty == false)
            {
                // index is one-based, so index 1 reads the first row; zero or below means an empty
                // slot and gives null.
                return Excel.sheet2.instanse.datas[index-1];
            }
            return null;
        }
    }
    public int index
    {
        get { return PlayerPrefs.GetInt(key + "index", 0); }
        set {
            PlayerPrefs.SetInt(key + "index",value);
            // Self-assignment runs the zb_name setter, which ignores the value and rebuilds both
            // labels from the current item and level.
            zb_name = zb_name;
            if(owner != null && owner.isalive)
            {
                owner.attack = owner.attack;
                owner.defend = owner.defend;
            }
        }
    }
    public bool isempty
    {
        get
        {
            return index <= 0;
        }
    }
    public string zb_name
    {
        get
        {
            if(isempty)
            {
                return "???";
            }
            return rowData.col_2;
        }
        set
        {
            if(isempty == false && level_Qianghua > 0)
            {
                attack_txt.text = string.Format("{0}+{1}",zb_name, level_Qianghua); 
                defend_txt.text = string.Format("{0}+{1}", zb_name, level_Qianghua); 
            }
            else
            {
                attack_txt.text = zb_name;
                defend_txt.text = zb_name;
            }
        }
    }
    public int attack
    {
        get
        {
            if (isempty == false)
            {
                // Each enhancement level adds col_9 percent of base attack, truncated: base 33
                // with col_9 at 10 gives 33 + (int)3.3 = 36 at level 1.
                return rowData.col_4 + (int)(level_Qianghua * rowData.col_4 * rowData.col_9 * 1f / 100);
            }
            return 0;
        }
    }
    public int typeOfWeapon { get { return getTypeOfWeapon(rowData); } }
    public int defend
    {
        get
        {
            if (isempty == false)
            {
                return rowData.col_5 + (int)(level_Qianghua * rowData.col_5 * rowData.col_9 * 1f / 100);
            }
            return 0;
        }
    }
    public int level_Qianghua
    {
        get { return PlayerPrefs.GetInt(key + "level_Qianghua", 0); }
        set {
            // Any level above 99 is stored as 99.
            value = Mathf.Min(value, 99);
            PlayerPrefs.SetInt(key + "level_Qianghua", value);
            zb_name = zb_name;
            if (owner != null && owner.isalive)
            {
                owner.attack = owner.attack;
                owner.defend = owner.defend;
            }
        }
    }
    public int costOfDazao
    {
        get
        {
            return rowData.col_6;
        }
    }
    public int costOfQianghua
    {
        get
        {
            if (isempty || level_Qianghua > 99)
            {
                return int.MaxValue;
            }
            // The price grows by col_8 percent of the base per level: base 100 with col_8 at 20
            // gives 100 + 100 = 200 at level 5. An empty slot or a level past 99 returns
            // int.MaxValue.
            return rowData.col_7 + (int)(level_Qianghua * rowData.col_7 * rowData.col_8 * 1f / 100);
        }
    }
    // Start is called before the first frame update
    void Start()
    {
        // Running the setter again paints the labels and refreshes the owner's stats from the
        // saved values at startup.
        index = index;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
