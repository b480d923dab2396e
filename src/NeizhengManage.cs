/*
 * Runs one domestic task per round for the player's army and then starts the battle. init starts
 * the neizheng coroutine. That coroutine builds a menu of tasks the player can afford, picks one
 * at random or by init_neizheng_func, and prints the task's title. It then passes each general of
 * wufang_JD, in the task's sort order, to the task's work function and sums what those calls
 * return. Last it hands the sum to the task's tail function and calls battleControl.startgame. The
 * tasks read and change the resources and experience kept in mainui.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI;

public class NeizhengManage : MonoBehaviour {

    /// <summary>
    /// wufang_JD supplies the generals that every task iterates over, and its zhujiang receives the
    /// highest reinforcement level reached during equipment work.
    /// </summary>
    public Jundui wufang_JD, difang_JD;

    public MainUIData mainui;

    public TextControl textControl;
    public BattleControl battleControl;

    /// <summary>
    /// These four lists run in parallel: entry i of neizheng_funcs, title_funcs, tail_funcs and
    /// sort_funcs belongs to the same task. They must always be added to together and in the same
    /// order.
    /// </summary>
    public List<Func<BuduiItem, int>> neizheng_funcs;
    private List<Func<string>> title_funcs;
    private List<Func<int, string>> tail_funcs;
    private List<Func<List<BuduiItem>, List<BuduiItem>>> sort_funcs;

    /// <summary>
    /// Chooses the task. 0 means random, a positive value counts from the start, so 1 is the first
    /// task, and a negative value counts from the end, so -1 is harvesting and -2 is mining.
    /// Out-of-range values are clamped.
    /// </summary>
    [HideInInspector]
    public int init_neizheng_func;

    // Start is called before the first frame update
    void Start() {
    }

    /// <summary>
    /// Always runs in normal mode, so the three building tasks and equipment work can appear.
    /// </summary>
    public void init() {
        StartCoroutine(neizheng(false));
    }


    #region 修建主城

    /// <summary>
    /// Cost is the sum of each general's jiangling_zhengzhi divided by ten with integer division.
    /// For example, generals with 95, 42 and 9 cost 9 + 4 + 0 = 13 iron ore.
    /// </summary>
    int zhuchengOfCost {
        get {
            int count = 0;
            foreach (var item in wufang_JD.GetBuduiItems()) {
                count += item.jiangling_zhengzhi / 10;
            }
            return count;
        }
    }
    /// <summary>
    /// The comparison is strict: with a cost of 13, the task is offered only when tiekuang is at
    /// least 14.
    /// </summary>
    bool canaddExpToZhucheng {
        get { return mainui.tiekuang > zhuchengOfCost; }
    }
    #endregion

    #region 炼铁
    int liantieOfCost {
        get {
            int count = 0;
            foreach (var item in wufang_JD.GetBuduiItems()) {
                count += item.jiangling_zhengzhi / 10;
            }
            return count;
        }
    }
    bool canaddExpToLiantie {
        get { return mainui.tiekuang > liantieOfCost; }
    }
    #endregion

    #region 开垦农田
    int nongyeOfCost {
        get {
            int count = 0;
            foreach (var item in wufang_JD.GetBuduiItems()) {
                count += item.jiangling_zhengzhi / 10;
            }
            return count;
        }
    }
    bool canaddExpToNongye {
        get { return mainui.tiekuang > nongyeOfCost; }
    }
    #endregion

    /// <summary>
    /// Rebuilt on each call because whether a task is affordable is checked only here, against the
    /// current tiekuang.
    /// </summary>
    private void init_neizheng_funcs(bool easyMode) {
        neizheng_funcs = new List<Func<BuduiItem, int>>();
        title_funcs = new List<Func<string>>();
        tail_funcs = new List<Func<int, string>>();
        sort_funcs = new List<Func<List<BuduiItem>, List<BuduiItem>>>();
        // Easy mode leaves only mining and harvesting in the list.
        if (easyMode == false) {
            if (canaddExpToZhucheng) {
                title_funcs.Add(titel_addExpToZhucheng);
                neizheng_funcs.Add(addExpToZhucheng);
                tail_funcs.Add(tail_addExpToZhucheng);
                sort_funcs.Add(paixiu_no);
            }

            if (canaddExpToLiantie) {
                title_funcs.Add(titel_addExpToLiantie);
                neizheng_funcs.Add(addExpToLiantie);
                tail_funcs.Add(tail_addExpToLiantie);
                sort_funcs.Add(paixiu_no);
            }

            if (canaddExpToNongye) {
                title_funcs.Add(titel_addExpToNongye);
                neizheng_funcs.Add(addExpToNongye);
                tail_funcs.Add(tail_addExpToNongye);
                sort_funcs.Add(paixiu_no);
            }

            title_funcs.Add(titel_zaozhuangbei);
            neizheng_funcs.Add(zaozhuangbei);
            tail_funcs.Add(tail_zaozhuangbei);
            sort_funcs.Add(paixiu_zhuangbei);
        }

        // Mining and harvesting are always added last, so index Count-2 is mining and index
        // Count-1 is harvesting, whatever else was added.
        title_funcs.Add(titel_wakuang);
        neizheng_funcs.Add(wakuang);
        tail_funcs.Add(tail_wakuang);
        sort_funcs.Add(paixiu_no);

        title_funcs.Add(titel_shougeliangshi);
        neizheng_funcs.Add(shougeliangshi);
        tail_funcs.Add(tail_shougeliangshi);
        sort_funcs.Add(paixiu_no);

    }

    /// <summary>
    /// exp collects the return values of the work function over all generals and is passed to the
    /// tail function.
    /// </summary>
    IEnumerator neizheng(bool easyMode) {
        int exp = 0;
        init_neizheng_funcs(easyMode);
        // Random.Range with ints excludes the upper bound, so this picks a valid index from 0 to
        // Count-1.
        int funcs_index = UnityEngine.Random.Range(0, neizheng_funcs.Count);
        if (init_neizheng_func > 0) {
            funcs_index = init_neizheng_func - 1;
        } else if (init_neizheng_func < 0) {
            funcs_index = neizheng_funcs.Count + init_neizheng_func;
        }
        // Clamping keeps every setting in range. With 6 tasks, 10 becomes 5 and -9 becomes -3,
        // which is then raised to 0.
        funcs_index = Mathf.Min(funcs_index, neizheng_funcs.Count - 1);
        funcs_index = Mathf.Max(funcs_index, 0);
        // The title function runs once before the loop, so a building task takes its iron ore cost
        // a single time, not once per general.
        textControl.addContent(title_funcs[funcs_index]());
        foreach (var jiangling in sort_funcs[funcs_index](wufang_JD.GetBuduiItems())) {
            exp += neizheng_funcs[funcs_index](jiangling);
            // No pause happens until the running total turns positive, so generals at the front
            // who add nothing pass without delay.
            if (exp > 0) {
                yield return new WaitForSeconds(1f);
            }
        }
        textControl.addContent(tail_funcs[funcs_index](exp));
        yield return new WaitForSeconds(1f);
        // The battle starts only after the task text and a final one-second pause.
        StartCoroutine(battleControl.startgame());
    }

    List<BuduiItem> paixiu_no(List<BuduiItem> buduiItems) {
        return buduiItems;
    }

    /// <summary>
    /// Shuffles first and then sorts by youxian_zaozhuangbei, highest first. Generals with equal
    /// priority end up in no fixed order.
    /// </summary>
    List<BuduiItem> paixiu_zhuangbei(List<BuduiItem> buduiItems) {
        List<BuduiItem> buduiItems2 = paixiu_ramdom(buduiItems);
        buduiItems2.Sort((BuduiItem item1, BuduiItem item2) => {
            return item2.youxian_zaozhuangbei - item1.youxian_zaozhuangbei;
        });
        return buduiItems2;
    }

    /// <summary>
    /// The loop stops only once buduiItems is empty, so each call with true must take the picked
    /// item out of it.
    /// </summary>
    List<BuduiItem> paixiu_ramdom(List<BuduiItem> buduiItems) {
        List<BuduiItem> buduiItems2 = new List<BuduiItem>();
        while (buduiItems.Count > 0) {
            buduiItems2.Add(YP.ramdonInList(buduiItems, true));
        }
        return buduiItems2;
    }

    string titel_addExpToZhucheng() {
        // This takes the cost from tiekuang before the text is formatted. The cost depends only on
        // the generals, so the printed number matches what was spent.
        mainui.tiekuang -= zhuchengOfCost;
        return string.Format("去修建主城吧！{0}消耗{1}铁矿", mainui.playername, zhuchengOfCost);
    }
    int addExpToZhucheng(BuduiItem item) {
        // Each general adds zhengzhi / 10 durability, the same share that went into the cost. For
        // example, 95 adds 9.
        int exp = item.jiangling_zhengzhi / 10;
        textControl.addContent(string.Format("{0}开始修建主城，主城获得了{1}耐久", item.jiangling_txt.text, exp));
        mainui.zhucheng_exp += exp;
        return exp;
    }
    string tail_addExpToZhucheng(int value) {
        // The whole task total also goes into the player's level experience.
        mainui.level_exp += value;
        return string.Format("主城修筑完成：{0}获得了{1}点经验", mainui.playername, value);
    }

    string titel_addExpToLiantie() {
        mainui.tiekuang -= liantieOfCost;
        return string.Format("去炼铁吧！{0}消耗{1}铁矿", mainui.playername, liantieOfCost);
    }
    int addExpToLiantie(BuduiItem item) {
        int exp = item.jiangling_zhengzhi / 10;
        textControl.addContent(string.Format("{0}开始修建炼铁，炼铁获得了{1}耐久", item.jiangling_txt.text, exp));
        mainui.liantie_exp += exp;
        return exp;
    }
    string tail_addExpToLiantie(int value) {
        mainui.level_exp += value;

        return string.Format("炼铁完成：{0}获得了{1}点经验", mainui.playername, value);
    }
    string titel_addExpToNongye() {
        mainui.tiekuang -= liantieOfCost;
        return string.Format("去开垦农田吧！{0}消耗{1}铁矿", mainui.playername, liantieOfCost);
    }
    int addExpToNongye(BuduiItem item) {
        int exp = item.jiangling_zhengzhi / 10;
        textControl.addContent(string.Format("{0}开始修建农场，农场获得了{1}耐久", item.jiangling_txt.text, exp));
        mainui.nongye_exp += exp;
        return exp;
    }
    string tail_addExpToNongye(int value) {
        mainui.level_exp += value;
        return string.Format("开垦农田完成：{0}获得了{1}点经验", mainui.playername, value);
    }

    string titel_shougeliangshi() {
        return string.Format("去收割粮食吧", mainui.playername);
    }
    int shougeliangshi(BuduiItem item) {
        // The yield is level + col_5 + col_6. For example, 3 + 5 + 2 = 10 goes to both the
        // general's exp and the food stock.
        int exp = item.level + item.jiangling_rowdata.col_5 + item.jiangling_rowdata.col_6;
        textControl.addContent(string.Format("{0}开始收割粮食，获得了{1}点粮食，{1}点经验", item.jiangling_txt.text, exp));
        item.exp += exp;
        mainui.liangshi += exp;
        return exp;
    }
    string tail_shougeliangshi(int value) {
        mainui.level_exp += value;
        return string.Format("收割粮食完成：{0}获得了{1}点经验", mainui.playername, value);
    }

    string titel_wakuang() {
        return string.Format("去挖矿吧", mainui.playername);
    }
    int wakuang(BuduiItem item) {
        // The same formula as harvesting, but the result is added to iron ore, which the building
        // tasks then spend.
        int exp = item.level + item.jiangling_rowdata.col_5 + item.jiangling_rowdata.col_6;
        textControl.addContent(string.Format("{0}开始挖矿，获得了{1}点铁矿，{1}点经验", item.jiangling_txt.text, exp));
        item.exp += exp;
        mainui.tiekuang += exp;
        return exp;
    }
    string tail_wakuang(int value) {
        mainui.level_exp += value;
        return string.Format("挖矿完成：{0}获得了{1}点经验", mainui.playername, value);
    }

    string titel_zaozhuangbei() {
        return string.Format("去造点装备吧", mainui.playername);
    }
    int zaozhuangbei(BuduiItem item) {
        int va = 0;
        // Priority order: first forge the needed weapon, then the needed shield, each only when
        // its index is higher than the current one and enough gold is held. Only then does the
        // code try reinforcement. A newly forged item starts at reinforcement level 0.
        if (item.need_weapon.index > item.weapon.index && mainui.jinqian >= item.need_weapon.costOfDazao) {
            mainui.jinqian -= item.need_weapon.costOfDazao;
            item.weapon.index = item.need_weapon.index;
            item.weapon.level_Qianghua = 0;
            textControl.addContent(string.Format("{0}在造装备，获得了{1}", item.jiangling_txt.text, item.weapon.zb_name));
            // The return value is the gold spent, which the tail function counts as experience.
            return item.need_weapon.costOfDazao;
        } else if (item.need_shield.index > item.shield.index && mainui.jinqian >= item.need_shield.costOfDazao) {
            mainui.jinqian -= item.need_shield.costOfDazao;
            item.shield.index = item.need_shield.index;
            item.shield.level_Qianghua = 0;
            textControl.addContent(string.Format("{0}在造装备，获得了{1}", item.jiangling_txt.text, item.shield.zb_name));
            return item.need_shield.costOfDazao;
        } else {
            // Reinforcement costs costOfQianghua in both gold and iron ore and needs enough of
            // both. If either is short, it returns 0 and changes nothing.
            Func<int> funcQiahnghuaWeapon = () => {
                if (mainui.jinqian >= item.weapon.costOfQianghua && mainui.tiekuang >= item.weapon.costOfQianghua) {
                    int cost = item.weapon.costOfQianghua;
                    mainui.jinqian -= cost;
                    mainui.tiekuang -= cost;
                    item.weapon.level_Qianghua++;
                    textControl.addContent(string.Format("{0}在造装备，{1}强化到了{2}级", item.jiangling_txt.text, item.weapon.zb_name, item.weapon.level_Qianghua));
                    // The main general's weapon level only goes up. It takes the highest level any
                    // general reaches.
                    wufang_JD.zhujiang.weapon.level_Qianghua = Mathf.Max(wufang_JD.zhujiang.weapon.level_Qianghua, item.weapon.level_Qianghua);
                    return cost;
                }
                return 0;
            };
            Func<int> funcQiahnghuaShield = () => {
                if (mainui.jinqian >= item.shield.costOfQianghua && mainui.tiekuang >= item.shield.costOfQianghua) {
                    int cost = item.shield.costOfQianghua;
                    mainui.jinqian -= cost;
                    mainui.tiekuang -= cost;
                    item.shield.level_Qianghua++;
                    textControl.addContent(string.Format("{0}在造装备，{1}强化到了{2}级", item.jiangling_txt.text, item.shield.zb_name, item.shield.level_Qianghua));
                    wufang_JD.zhujiang.shield.level_Qianghua = Mathf.Max(wufang_JD.zhujiang.shield.level_Qianghua, item.shield.level_Qianghua);
                    return cost;
                }
                return 0;
            };
            

            // The shield is reinforced only when it lags behind the weapon. For example, weapon 3
            // and shield 1 try the shield first and fall back to the weapon if that fails. Equal
            // levels go straight to the weapon.
            if (item.weapon.level_Qianghua > item.shield.level_Qianghua) {
                va = funcQiahnghuaShield();
                if (va <= 0) {
                    return funcQiahnghuaWeapon();
                } else {
                    return va;
                }
            } else {
                return funcQiahnghuaWeapon();
            }
        }
    }
    string tail_zaozhuangbei(int value) {
        // A total of 0 means no general spent anything, so no experience is given.
        if (value == 0) {
            return string.Format("军备精良，请先升级铁矿");
        }
        mainui.level_exp += value;
        return string.Format("造装备完成：{0}获得了{1}点经验，消耗了{2}金钱，消耗了{2}铁矿", mainui.playername, value, value);
    }

    private int zhengbing(BuduiItem item) {
        int count = item.jiangling_meili / 10;
        int jinqian = mainui.jinqian / (count * item.costOfJianqian);
        int tiekuang = item.costOfTiekuang == 0 ? int.MaxValue : mainui.tiekuang / (count * item.costOfTiekuang);
        int liangshi = item.costOfLiangshi == 0 ? int.MaxValue : mainui.liangshi / (count * item.costOfLiangshi);
        count = Mathf.Min(jinqian, tiekuang, liangshi);
        textControl.addContent(string.Format("{0}消耗{3}金钱、{4}铁矿、{5}粮食，征集{2}{1}名", item.jiangling_txt.text, count, item.bingzhong_name, count * item.costOfJianqian, count * item.costOfTiekuang, count * item.costOfLiangshi));
        item.bing += count;
        mainui.jinqian-=count * item.costOfJianqian;
        mainui.tiekuang -= count * item.costOfTiekuang;
        mainui.liangshi -= count * item.costOfLiangshi;
        return count;
    }

    // Update is called once per frame
    void Update() {

    }
}
