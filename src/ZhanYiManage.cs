/*
 * Runs the campaign battles. The current campaign index lives in PlayerPrefs, and assigning it
 * clamps the value, refreshes the texts, and marks and unlocks the matching entry in ZhanyiSet.
 * init starts a coroutine that builds the enemy army from the campaign row, logs the battle,
 * deducts the grain cost and lets a random side attack first. onwin moves to the next campaign
 * when the defeated commander's name matches the boss name, and both onwin and onlost restart the
 * battle loop with different round times.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Excel;

public class ZhanYiManage : MonoBehaviour
{
    public Jundui wufang_JD;
    public Jundui difang_JD;

    public MainUIData mainui;

    void Start()
    {
        // Assigning the saved index to itself runs the setter, which shows the saved campaign on
        // screen at start.
        zhanyi_index = zhanyi_index;
    }

    public TextControl textControl;
    public BattleControl battleControl;

    string key { get => "ZhanYiManage" + YP.getGameObjectPath(transform); }

    /// <summary>
    /// While the next campaign is unlocked, the cost is int.MaxValue, so this stays false unless
    /// the grain equals that value.
    /// </summary>
    public bool iscanZhanYi { get => liangshiOfZhanYi <= mainui.liangshi; }
    bool isPass
    {
        get
        {
            // The final campaign has no next one to unlock, so it never counts as passed.
            if (zhanyi_index >= Excel.sheet1.instanse.datas.Count - 1) { return false; }

            // A campaign counts as passed once the button of the campaign after it is unlocked.
            // This relies on zhanyiItems being ordered like the sheet1 rows.
            return FindObjectOfType<ZhanyiSet>().zhanyiItems[zhanyi_index + 1].select_btn_interable;
        }
    }

    int liangshiOfZhanYi
    {
        get
        {
            // The cost is the row's col_3 multiplied by the number of active own troops. For
            // example, col_3 of 10 with 6 troops costs 60.
            if (!isPass)
            { return zhanyi_rowdata.col_3 * wufang_JD.GetActiveBuduiItems().Count; }
            return int.MaxValue;
        }
    }

    public string zhanyi
    {
        get => zhanyi_rowdata.col_2;
        // The getter reads the row name, while the setter only writes zhanyi_txt.
        set => zhanyi_txt.text = value;
    }

    public string zhanyi_position
    {
        get => zhanyi_rowdata.col_9;
    }

    public int zhanyi_index
    {
        get => PlayerPrefs.GetInt(key + "zhanyi_index", 0);
        set
        {
            // The value is clamped to the last row, so 12 with 10 rows is stored as 9.
            value = Mathf.Min(value, sheet1.instanse.datas.Count - 1);
            PlayerPrefs.SetInt(key + "zhanyi_index", value);
            zhanyi = zhanyi_rowdata.col_2;
            // The boss is the first id in col_4, which is a 1-based index into sheet0.
            bossname_txt.text = Excel.sheet0.instanse.datas[YP.stringArrayToIntArray(zhanyi_rowdata.col_4)[0] - 1].col_2;
            // All entries are cleared first, so only the new campaign is shown as current, and its
            // button is unlocked and saved as unlocked.
            FindObjectOfType<ZhanyiSet>().clear();
            FindObjectOfType<ZhanyiSet>().zhanyiItems[value].isCurrent = true;
            FindObjectOfType<ZhanyiSet>().zhanyiItems[value].select_btn_interable = true;
        }
    }

    public Text zhanyi_txt;
    public Text bossname_txt;
    public sheet1_RowData zhanyi_rowdata
    {
        get { return sheet1.instanse.datas[zhanyi_index]; }
    }

    public void init()
    {
        StartCoroutine(zhanyiStart());
    }

    IEnumerator zhanyiStart()
    {
        initDifangJundui();

        // initDifangJundui must run first, because the message reads zhujiang.
        textControl.addContent($"{mainui.playername}讨伐{difang_JD.zhujiang.jiangling_txt.text}军队，战于{zhanyi_position}，史书记载 {zhanyi}");
        // Both reads of the cost happen before the deduction, so the logged amount equals the
        // amount subtracted.
        textControl.addContent($"消耗粮食  {liangshiOfZhanYi}");
        mainui.liangshi -= liangshiOfZhanYi;

        // Each side has an even chance of attacking first. The attack runs as its own coroutine,
        // while this one ends after a single frame.
        if (YP.isTrue(50))
        {
            StartCoroutine(wufang_JD.attack(difang_JD));
        }
        else
        {
            StartCoroutine(difang_JD.attack(wufang_JD));
        }

        yield return null;
    }

    //初始化 敌军所有战力
    void initDifangJundui()
    {
        // Clearing first keeps the previous battle's enemy troops out of the new army.
        difang_JD.clear();
        {
            List<int> list = YP.arrayTolist(YP.stringArrayToIntArray(zhanyi_rowdata.col_4));
            // col_7 holds "min,max" for enemy levels. Random.Range excludes the upper bound, so
            // "5,10" gives levels 5 to 9.
            int min = YP.stringArrayToIntArray(zhanyi_rowdata.col_7)[0];
            int max = YP.stringArrayToIntArray(zhanyi_rowdata.col_7)[1];
            BuduiItem zhujiang = null;
            //敌方主将
            foreach (int junshi_index in list)
            {
                BuduiItem budui = difang_JD.addBudui(
                    junshi_index,
                    UnityEngine.Random.Range(min, max),//level
                    0,   //exp
                    int.MaxValue
                        );
                // When addBudui returns null, that id is skipped and cannot become the commander.
                if (budui == null) continue;

                // Each enemy gets the weapon and shield it requires, reinforced to its own level.
                budui.weapon.index = budui.need_weapon.index;
                budui.shield.index = budui.need_shield.index;
                budui.weapon.level_Qianghua = budui.level;
                budui.shield.level_Qianghua = budui.level;
                // The first troop added successfully becomes the commander. If the first id in
                // col_4 fails, the commander differs from the boss named in the setter.
                if (zhujiang == null)
                {
                    zhujiang = budui;
                }
            }

            //敌方副将
            int n = zhanyi_rowdata.col_11 - difang_JD.GetActiveBuduiItems().Count;
            n = Mathf.Max(0, n);
            while (n > 0)
            {
                BuduiItem budui = difang_JD.addBudui(
                    YP.ramdon(1, Excel.sheet0.instanse.datas.Count + 1),
                    UnityEngine.Random.Range(min, max),//level
                    0,   //exp
                    int.MaxValue
                        );
                // A null result retries without decrementing n, so the loop ends only after n
                // successful additions.
                if (budui == null) continue;

                budui.weapon.index = budui.need_weapon.index;
                budui.shield.index = budui.need_shield.index;
                budui.weapon.level_Qianghua = budui.level;
                budui.shield.level_Qianghua = budui.level;
                n--;
            }
            // zhujiang stays null when no troop from col_4 could be added.
            difang_JD.zhujiang = zhujiang;
        }
    }

    public IEnumerator onwin()
    {
        // 如果当前是主将 进入下一场
        if (bossname_txt.text == difang_JD.zhujiang.jiangling_txt.text)
        {
            // The increment goes through the setter, so on the last campaign the index stays
            // clamped to the final row.
            zhanyi_index++;
            // zhanyi now reads the new row, so the message names the next campaign.
            textControl.addContent($"历史开始新的篇章，进入{zhanyi}");
            yield return new WaitForSeconds(1);
        }

        // A win restarts with a round time of 5, and a loss (below) restarts with 20.
        FindObjectOfType<BattleControl>().timeOfRound = 5;
        StartCoroutine(battleControl.startgame());
    }
    public IEnumerator onlost()
    {
    
        FindObjectOfType<BattleControl>().timeOfRound = 20;
        StartCoroutine(battleControl.startgame());

        yield return null;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
