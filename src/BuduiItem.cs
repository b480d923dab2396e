/*
 * Holds one unit slot whose core values live in PlayerPrefs under keys built from the object's
 * path. Setters write the value, refresh the slot's Text fields and raise onDisplay, which display
 * copies listen to. Most stats are derived on read from the sheet0 row chosen by jiangling_index,
 * scaled by level. init and load assign jiangling_index first, because it shows or hides the slot
 * and every later setter reads its row.
 */
using Excel;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class BuduiItem : MonoBehaviour
{
    string key
    {
        get
        {
            return "BuduiItem" + YP.getGameObjectPath(transform);
        }
    }

    public UnityEvent onDisplay;
    /// <summary>
    /// A slot counts as the player's when its object path contains playerjundui.
    /// </summary>
    public bool isplayer
    {
        get
        {
            return key.Contains("playerjundui");
        }
    }
    public GameObject effect_start5;
    public List<Sprite> logo_bingzhong_sprites = new List<Sprite>();
    public Image logo_bingzhong;
    public Text jiangling_txt;
    public bool isshoweffect = false;
    public Text level_txt;
    public Text exp_txt;
    public Text star_txt;

    public int jiangling_index
    {
        get
        {
            return PlayerPrefs.GetInt(key + "jiangling_index", 0);
        }

        set
        {
            PlayerPrefs.SetInt(key + "jiangling_index", value);
            gameObject.SetActive(value > 0);
            // Index 0 marks an empty slot: it is hidden, and nothing that reads row data runs.
            if (value == 0) return;
            jiangling_txt.text = jiangling_rowdata.col_2;
            // Unit types run from 1 to 4, so type 1 uses the first sprite.
            logo_bingzhong.sprite = logo_bingzhong_sprites[bingzhong - 1];
            effect_start5.SetActive(minStar == 5 && isshoweffect);
            onDisplay.Invoke();
        }
    }
    public static sheet0_RowData rowDataOf(int jli)
    {
        // Rows are 1-based: index 1 reads datas[0].
        return sheet0.instanse.datas[jli - 1];
    }
    public sheet0_RowData jiangling_rowdata
    {
        get
        {
            return sheet0.instanse.datas[jiangling_index - 1];
        }
    }
    public int jiangling_wuli
    {

        get
        {
            // Each level adds 10% of the base value: a col_4 of 50 at level 5 gives (int)(50 *
            // 1.5) = 75.
            return (int)(jiangling_rowdata.col_4 * (1 + level * 0.1f));
        }
    }

    public int jiangling_zhili
    {

        get
        {
            return (int)(jiangling_rowdata.col_5 * (1 + level * 0.1f));
        }
    }

    public int jiangling_zhengzhi
    {

        get
        {
            return (int)(jiangling_rowdata.col_6 * (1 + level * 0.1f));
        }
    }

    public int jiangling_tonglu
    {

        get
        {
            return (int)(jiangling_rowdata.col_7 * (1 + level * 0.1f));
        }
    }

    public int jiangling_meili
    {

        get
        {
            return (int)(jiangling_rowdata.col_8 * (1 + level * 0.1f));
        }
    }
    public int jiazhi
    {
        get
        {
            // The sum of the five scaled stats. BattleControl compares two of these in its recruit
            // check.
            return jiangling_wuli + jiangling_zhili + jiangling_zhengzhi + jiangling_tonglu + jiangling_meili;
        }
    }

    public int level
    {
        get
        {
            return PlayerPrefs.GetInt(key + "level", 1);
        }

        set
        {
            PlayerPrefs.SetInt(key + "level", value);
            level_txt.text = value.ToString();
            // Troop capacity follows the new level through wuli, zhili and tonglu. The
            // self-assignments below push the recomputed attack and defend into their text and
            // re-equip the required gear.
            bing_total = jiangling_wuli + jiangling_zhili + jiangling_tonglu;

            attack = attack;
            defend = defend;
            need_shield.index = need_shield_index;
            need_weapon.index = need_weapon_index;

            onDisplay.Invoke();
        }
    }

    public int exp
    {
        get
        {
            return PlayerPrefs.GetInt(key + "exp", 0);
        }

        set
        {
            if (level < 100)
            {
                // Reaching sheet4's col_2 for the current level raises the level by one, drops any
                // surplus to 0 and refills the troops. For example, a threshold of 200 and a value
                // of 230 start the next level at 0 exp. At level 100 or more, all writes are
                // ignored.
                if (value >= sheet4.instanse.datas[level].col_2)
                {
                    level++;
                    value = 0;
                    FindObjectOfType<TextControl>().addContent(string.Format("{0}升级了，等级为{1}", jiangling_txt.text, level));
                    bing = bing_total;
                }
                PlayerPrefs.SetInt(key + "exp", value);
                // Progress is shown against the threshold of the current level: 50 of 200 shows
                // 25%.
                exp_txt.text = string.Format("{0}%", (int)((value * 1f / sheet4.instanse.datas[level].col_2) * 100));

                onDisplay.Invoke();
            }

        }
    }

    public int star
    {
        get
        {
            // With nothing stored, the star count starts at the row's minStar.
            return PlayerPrefs.GetInt(key + "star", minStar);
        }

        set
        {
            PlayerPrefs.SetInt(key + "star", value);
            star_txt.text = value.ToString();
            onDisplay.Invoke();
        }
    }
    public int minStar
    {
        get
        {
            return jiangling_rowdata.col_10;
        }
    }
    public int maxStar
    {
        get
        {
            return jiangling_rowdata.col_11;
        }
    }

    public bool isManxing
    {
        get
        {
            return star >= maxStar;
        }
    }
    public Text bing_txt;
    /// <summary>
    /// /1
    /// /2
    /// </summary>
    public int bing_total
    {
        get
        {
            // Capacity is not kept in PlayerPrefs. It lives only in bing_txt as the number after
            // the slash, so the text 30/120 gives 120.
            return int.Parse(YP.get(bing_txt.text, @"\/(\d+)", 1));
        }

        set
        {
            bing_txt.text = YP.set(bing_txt.text, @"\/\d+", 0, string.Format("/{0}", value));
            onDisplay.Invoke();
        }
    }

    /// <summary>
    /// X/2
    /// </summary>
    public int bing
    {
        get
        {
            return PlayerPrefs.GetInt(key + "bing", bing_total);
        }

        set
        {
            // Troops are clamped to 0..bing_total, so the int.MaxValue default of init becomes
            // full capacity. At 0, failBG is shown, which makes isalive false.
            value = Mathf.Max(0, value);
            value = Mathf.Min(value, bing_total);
            // The pattern \d+ at index 0 replaces the first number in the text, which is the
            // current count before the slash.
            bing_txt.text = YP.set(bing_txt.text, @"\d+", 0, value.ToString());
            PlayerPrefs.SetInt(key + "bing", value);
            failBG.SetActive(value <= 0);
            onDisplay.Invoke();
        }
    }

    public Text attack_txt;
    public Text defend_txt;
    public GameObject failBG;

    public int attack
    {
        get
        {
            return jiangling_tonglu + weapon.attack;
        }

        set
        {
            attack_txt.text = value.ToString();
            onDisplay.Invoke();
        }
    }

    public int defend
    {
        get
        {
            return shield.defend;
        }

        set
        {
            defend_txt.text = value.ToString();
            onDisplay.Invoke();
        }
    }

    
    public ZhuangbeiItem need_weapon;
    public ZhuangbeiItem need_shield;

    public int need_weapon_index
    {
        get
        {
            // Takes the sheet2 weapon rows (col_3 of 1) allowed by the current liantie_level and
            // matching this unit's type, and returns the last one in table order.
            List<sheet2_RowData> weaponList = sheet2.instanse.datas.FindAll(item => item.col_3 == 1 && item.col_13 <= FindObjectOfType<MainUIData>().liantie_level && bingzhong == ZhuangbeiItem.getTypeOfWeapon(item));
            return weaponList[weaponList.Count - 1].col_1;
        }
    }

    public int need_shield_index
    {
        get
        {
            // Shields (col_3 of 2) are filtered by liantie_level only, not by unit type.
            List<sheet2_RowData> shieldList = sheet2.instanse.datas.FindAll(item => item.col_3 == 2 && item.col_13 <= FindObjectOfType<MainUIData>().liantie_level);
            return shieldList[shieldList.Count - 1].col_1;
        }
    }

    public ZhuangbeiItem weapon;
    public ZhuangbeiItem shield;

    public int youxian_zaozhuangbei
    {
        get
        {
            // Zero without a weapon. Otherwise it is the weapon's col_6 plus 20% of its col_7,
            // truncated, plus the same for a shield if one is present: 10 and 15 give 10 + 3 = 13.
            return !weapon.isempty ? (weapon.rowData.col_6 + (int)(weapon.rowData.col_7 * 0.2) + (shield.isempty ? 0 : shield.rowData.col_6 + (int)(shield.rowData.col_7 * 0.2))) : 0;
        }
    }

    public void init(int jianglingIndex, int jianglingLevel, int jianglingExp = 0, int jianglingBing = int.MaxValue)
    {
        jiangling_index = jianglingIndex;
        // Stops when index 0 has hidden the slot, since the remaining setters read row data.
        if (!gameObject.activeSelf) return;
        level = jianglingLevel;
        exp = jianglingExp;
        bing = jianglingBing;
        star = minStar;
    }

    public void load()
    {
        jiangling_index = jiangling_index;
        if (!gameObject.activeSelf) return;
        level = level;
        exp = exp;
        // Reloading restores the stored values through their setters to rebuild the text, but
        // troops are refilled to capacity rather than restored.
        bing = bing_total;
        star = star;
    }

    public int bingzhong
    {
        get
        {
            return sheet0.instanse.datas[jiangling_index - 1].col_3;
        }
    }

    public string bingzhong_name
    {
        get
        {
            return new string[] {
            "骑兵",
            "盾兵",
            "枪兵",
            "弓兵"
        } [bingzhong - 1];
        }
    }

    public static int bingzhongOfIndex(int jianglingIndex)
    {
        return sheet0.instanse.datas[jianglingIndex - 1].col_3;//1骑兵，2盾兵，3枪兵，4弓兵。
    }

    public static int starOfIndex(int jianglingIndex)
    {
        return sheet0.instanse.datas[jianglingIndex - 1].col_10;
    }

    public GongFang gongFang;
    public int attacking(BuduiItem difang)
    {
        gongFang.state = GongFang.State.gong;
        difang.gongFang.state = GongFang.State.fang;
        // Damage is attack plus a type bonus in percent, minus the target's defend, floored at 0.
        // The bonus is (target type - own type) * 10, so type 1 against type 3 gives 20. With
        // attack 50 that makes 50 + 1000/100 = 60, and against defend 15 it kills 45.
        int shanghai = (attack + (int)(attack * addtionOfAttack(difang.bingzhong)) / 100) - difang.defend;
        shanghai = Mathf.Max(0, shanghai);
        difang.bing -= shanghai;
        FindObjectOfType<TextControl>().addContent(string.Format("{0}攻击了{1}，杀敌{2}", jiangling_txt.text, difang.jiangling_txt.text, shanghai));

        return shanghai;
    }

    public sheet2_RowData ramdonZhuangBei()
    {
        List<sheet2_RowData> zhuangbeis = new List<sheet2_RowData>();
        foreach (var item in YP.stringArrayToIntArray(jiangling_rowdata.col_9))
        {
            zhuangbeis.AddRange(ZhuangbeiItem.findTypeOf(item));
        }
        // Candidates are the items of every type listed in col_9 whose col_11 is at most this
        // unit's level. The result is null when none qualify.
        zhuangbeis = zhuangbeis.FindAll(item=> item.col_11 <= level);
        if (zhuangbeis.Count == 0) return null;
        return YP.ramdonInList<sheet2_RowData>(zhuangbeis, false);
    }

    public int costOfJianqian
    {
        get
        {
            // Costs fall as the type number rises: type 1 pays 4, 3 and 2 of the three resources,
            // and type 4 pays 1, 0 and 0.
            return Mathf.Max(5 - bingzhong,0);
        }
    }
    public int costOfTiekuang
    {
        get
        {
            return Mathf.Max(4 - bingzhong,0);
        }
    }
    public int costOfLiangshi
    {
        get
        {
            return Mathf.Max(3 - bingzhong,0);
        }
    }

    public bool isalive
    {
        get
        {
            // Alive means the slot is shown and its failBG, set when troops hit 0, is hidden.
            return gameObject.activeSelf && !failBG.activeSelf;
        }
    }
    float addtionOfAttack(int difangBingzhong)
    {
        //骑枪弓
        return (difangBingzhong - bingzhong) * 10;
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
