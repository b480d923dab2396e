/*
 * Keeps the player's main screen values: building levels and experience, resources, points, player
 * level and name. Each is stored in PlayerPrefs under MainUIData plus the member name, and its
 * setter mirrors it to a label. The experience setters level up against the sheet4 row indexed by
 * the current level, and the player level setter also grants points. jianku_init_proess reports
 * the setup progress of the generals lists to the loading screen.
 */
using UnityEngine;
using UnityEngine.UI;
public class MainUIData : MonoBehaviour {
    string key {
        get {
            return "MainUIData";
        }
    }
    public Text zhucheng_level_txt;
    public Text zhucheng_exp_txt;
    public Text liantie_level_txt;
    public Text liantie_exp_txt;
    public Text nongye_level_txt;
    public Text nongye_exp_txt;

    public Text jinqian_txt;
    public Text tiekuang_txt;
    public Text liangshi_txt;
    public Text junshi_txt;

    public Text neizheng_txt;

    public Text level_txt;
    public Text level_exp_txt;
    public Text playername_txt;
    public BuduiItem zhujiang;
    public Text baiyi_txt;
    public Text huangjin_txt;
    public Text time_txt;
    public Text jianku_init_txt;

    /// <summary>
    /// Levels default to 1 when nothing is saved, and the setter stores any value without a range
    /// check.
    /// </summary>
    public int zhucheng_level {
        get {
            return PlayerPrefs.GetInt(key + "zhucheng_level", 1);
        }
        set {
            PlayerPrefs.SetInt(key + "zhucheng_level", value);
            zhucheng_level_txt.text = value.ToString();
        }
    }
    public int zhucheng_exp {
        get {
            return PlayerPrefs.GetInt(key + "zhucheng_exp", 0);
        }
        // Below level 100, reaching the row's col_3 raises the level, announces it and resets
        // experience to 0, dropping any excess; the label then shows a percent of the new level's
        // col_3. At level 100 or above nothing is stored or shown. Example: at level 3 with col_3
        // of 200, storing 150 shows 75%, while storing 250 gives level 4 and 0%.
        set {
            if (zhucheng_level < 100) {
                if (value >= Excel.sheet4.instanse.datas[zhucheng_level].col_3) {
                    zhucheng_level++;
                    FindObjectOfType<MSGManage>().show(string.Format("主城升级了，主城等级为{0}", zhucheng_level));
                    value = 0;
                }
                PlayerPrefs.SetInt(key + "zhucheng_exp", value);
                zhucheng_exp_txt.text = string.Format("{0}%", (int)(value * 1f / Excel.sheet4.instanse.datas[zhucheng_level].col_3 * 100));
            }
        }
    }
    public int liantie_level {
        get {
            return PlayerPrefs.GetInt(key + "liantie_level", 1);
        }
        set {
            PlayerPrefs.SetInt(key + "liantie_level", value);
            liantie_level_txt.text = value.ToString();
        }
    }

    public int liantie_exp {
        get {
            return PlayerPrefs.GetInt(key + "liantie_exp", 0);
        }
        // Same rule as zhucheng_exp, keyed to liantie_level.
        set {
            if (liantie_level < 100) {
                if (value >= Excel.sheet4.instanse.datas[liantie_level].col_3) {
                    liantie_level++;
                    FindObjectOfType<MSGManage>().show(string.Format("铁匠升级了，铁匠等级为{0}", liantie_level));
                    value = 0;
                }
                PlayerPrefs.SetInt(key + "liantie_exp", value);
                liantie_exp_txt.text = string.Format("{0}%", (int)(value * 1f / Excel.sheet4.instanse.datas[liantie_level].col_3 * 100));
            }
        }
    }
    public int nongye_level {
        get {
            return PlayerPrefs.GetInt(key + "nongye_level", 1);
        }
        set {
            PlayerPrefs.SetInt(key + "nongye_level", value);
            nongye_level_txt.text = value.ToString();
        }
    }

    public int nongye_exp {
        get {
            return PlayerPrefs.GetInt(key + "nongye_exp", 0);
        }
        // Same rule as zhucheng_exp, keyed to nongye_level.
        set {
            if (nongye_level < 100) {
                if (value >= Excel.sheet4.instanse.datas[nongye_level].col_3) {
                    nongye_level++;
                    FindObjectOfType<MSGManage>().show(string.Format("农场升级了，农场等级为{0}", nongye_level));
                    value = 0;
                }
                PlayerPrefs.SetInt(key + "nongye_exp", value);
                nongye_exp_txt.text = string.Format("{0}%", (int)(value * 1f / Excel.sheet4.instanse.datas[nongye_level].col_3 * 100));
            }
        }
    }

    /// <summary>
    /// These resource setters store any value, negative ones included; only baiyi and huangjin
    /// clamp at 0.
    /// </summary>
    public int jinqian {
        get {
            return PlayerPrefs.GetInt(key + "jinqian", 0);
        }
        set {
            PlayerPrefs.SetInt(key + "jinqian", value);
            jinqian_txt.text = value.ToString();
        }
    }
    public int tiekuang {
        get {
            return PlayerPrefs.GetInt(key + "tiekuang", 0);
        }
        set {
            PlayerPrefs.SetInt(key + "tiekuang", value);
            tiekuang_txt.text = value.ToString();
        }
    }
    public int liangshi {
        get {
            return PlayerPrefs.GetInt(key + "liangshi", 0);
        }
        set {
            PlayerPrefs.SetInt(key + "liangshi", value);
            liangshi_txt.text = value.ToString();
        }
    }
    public int junshi {
        get {
            return PlayerPrefs.GetInt(key + "junshi", 0);
        }
        set {
            PlayerPrefs.SetInt(key + "junshi", value);
            junshi_txt.text = value.ToString();
        }
    }

    public int neizheng {
        get {
            return PlayerPrefs.GetInt(key + "neizheng", 0);
        }
        set {
            PlayerPrefs.SetInt(key + "neizheng", value);
            neizheng_txt.text = value.ToString();
        }
    }
    public int level {
        get {
            return PlayerPrefs.GetInt(key + "level", 1);
        }
        set {
            PlayerPrefs.SetInt(key + "level", value);
            level_txt.text = value.ToString();
            // Every level setter call adds one military and one civil point.
            junshi += 1;
            neizheng += 1;
        }
    }
    public int level_exp {
        get {
            return PlayerPrefs.GetInt(key + "level_exp", 0);
        }
        set {
            // Above level 99 the threshold is int.MaxValue, which an int reaches only by equalling
            // it, so the label shows the value as a fraction of int.MaxValue.
            if (level > 99) {
                if (value >= int.MaxValue) {
                    level++;
                    FindObjectOfType<MSGManage>().show(string.Format("{0}升级了，等级为{1}", playername, level));
                    value = 0;
                }
                PlayerPrefs.SetInt(key + "level_exp", value);
                level_exp_txt.text = string.Format("{0}%", (int)(value * 1f / int.MaxValue * 100));
            }
            else {
                // Below that, the threshold is col_2 plus col_3 of the level's sheet4 row. With 50
                // and 150, storing 100 shows 50%, and storing 200 raises the level and resets
                // experience to 0.
                if (value >= Excel.sheet4.instanse.datas[level].col_2 + Excel.sheet4.instanse.datas[level].col_3) {
                    level++;
                    FindObjectOfType<MSGManage>().show(string.Format("{0}升级了，等级为{1}", playername, level));
                    value = 0;
                }
                PlayerPrefs.SetInt(key + "level_exp", value);
                level_exp_txt.text = string.Format("{0}%", (int)(value * 1f / (Excel.sheet4.instanse.datas[level].col_2 + Excel.sheet4.instanse.datas[level].col_3) * 100));
            }

        }
    }

    /// <summary>
    /// Defaults to a fixed name, and the setter also writes the name to the zhujiang label.
    /// </summary>
    public string playername {
        get {
            return PlayerPrefs.GetString(key + "playername", "阿瞒");
        }
        set {
            PlayerPrefs.SetString(key + "playername", value);
            playername_txt.text = value;
            zhujiang.jiangling_txt.text = value;
        }
    }
    public int baiyi {
        get {
            return PlayerPrefs.GetInt(key + "baiyi", 0);
        }
        set {
            // Negative values are stored as 0, so subtracting more than is held leaves 0.
            value = Mathf.Max(0, value);
            PlayerPrefs.SetInt(key + "baiyi", value);
            baiyi_txt.text = value.ToString();
        }
    }
    public int huangjin {
        get {
            return PlayerPrefs.GetInt(key + "huangjin", 0);
        }
        set {
            value = Mathf.Max(0, value);
            PlayerPrefs.SetInt(key + "huangjin", value);
            huangjin_txt.text = value.ToString();
        }
    }
    /// <summary>
    /// Each value is assigned to itself, which runs its setter so the labels match the saved
    /// values; the order matters because the experience setters read the level. The level only
    /// sets its label, as its setter would also add points.
    /// </summary>
    void Start() {
        zhucheng_level = zhucheng_level;
        zhucheng_exp = zhucheng_exp;
        liantie_level = liantie_level;
        liantie_exp = liantie_exp;
        nongye_level = nongye_level;
        nongye_exp = nongye_exp;

        jinqian = jinqian;
        tiekuang = tiekuang;
        liangshi = liangshi;
        junshi = junshi;

        neizheng = neizheng;

        playername = playername;
        level_txt.text = level.ToString();
        level_exp = level_exp;

        huangjin = huangjin;
        baiyi = baiyi;

        // Starts a SetTimeOut.CallWithDelayEver coroutine with a 1-second delay whose callback
        // copies NetWorkTime's time into time_txt.
        StartCoroutine(SetTimeOut.CallWithDelayEver(1f, () => {
            time_txt.text = FindObjectOfType<NetWorkTime>().time.ToString();
        }));
    }
    public int jianku_init_proess {
        get {

            // The smallest progress of the four InitJianku is reported, so the slowest list sets
            // the figure that LoadManage turns into a percent.
            JiangkuManage jkm = FindObjectOfType<JiangkuManage>();
            return Mathf.Min(jkm.initJianku_daodunbings.proess, jkm.initJianku_gongbings.proess, jkm.initJianku_qiangbings.proess, jkm.initJianku_qibings.proess);
        }
        set {
            // The assigned value is ignored; the label is rebuilt from the getter and the sheet0
            // row count.
            jianku_init_txt.text = string.Format("{0}/{1}", jianku_init_proess, Excel.sheet0.instanse.datas.Count);
        }
    }
    void Update() {

    }
}
