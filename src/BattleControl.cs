/*
 * Runs the game's round loop and its battles. The coroutine startgame restarts itself after each
 * pause, and each pass counts timeOfRound down. Once the count is below zero and the coin flip
 * passes, control goes either to zhanYiManage or to startBattle, which builds an enemy army and
 * starts a fight. The result comes back through battleEnd, which starts onwin or onlost. Both
 * award experience, heal the player's troops and reset timeOfRound, then either return to
 * zhanYiManage or restart startgame, depending on iszhanyiWar.
 */
using Excel;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BattleControl : MonoBehaviour
{
    public Jundui wufang_JD;
    public Jundui difang_JD;
    public InitJundui_player jundui_Player;
    public MainUIData mainui;
    public TextControl textControl;
    public ZhanYiManage zhanYiManage;
    /// <summary>
    /// Passes left before a fight. It is reset to 5 after a win and to 10 after a loss, so a loss
    /// gives a longer break.
    /// </summary>
    public int timeOfRound = 5;
    bool iszhanyiWar = false;
    public AudioSource bgsource;
    public SetItem soundSet;
    // Use this for initialization
    void Start()
    {

    }

    public IEnumerator startgame()
    {
        // The count drops on every pass, including the waiting ones. From 5 it reaches -1 on the
        // sixth pass and stays negative until onwin or onlost resets it, so every later passing
        // flip leads to a fight.
        timeOfRound--;
        iszhanyiWar = false;
        if (wufang_JD.GetActiveBuduiItems().Count > 0)
        {
            if (UnityEngine.Random.Range(0f, 1f) > 0.5f)
            {
                jundui_Player.init();
                if (timeOfRound < 0)
                {

                    if (zhanYiManage.iscanZhanYi)
                    {
                        iszhanyiWar = true;
                        zhanYiManage.init();
                    }
                    else
                    {
                        startBattle();
                    }
                }
                else
                {
                    // While the count is still zero or more, a passing flip runs the
                    // NeizhengManage step instead of a fight.
                    GetComponent<NeizhengManage>().init();
                }

            }
            else
            {
                textControl.addContent(string.Format("{0}正在思考干些什么", mainui.playername));
                yield return new WaitForSeconds(2);
                // The loop continues by starting a fresh coroutine, and this one then ends.
                StartCoroutine(startgame());
            }

        }
        else
        {
            // With no active units, JiangkuManage.setChuzhan is called by name after one second,
            // and the loop keeps waiting until units become active.
            FindObjectOfType<JiangkuManage>().Invoke("setChuzhan", 1f);
            textControl.addContent(string.Format("{0}正在思考干些什么", mainui.playername));
            yield return new WaitForSeconds(2);
            StartCoroutine(startgame());
        }
    }

    void startBattle()
    {
        initDifangJundui();

        wufang_JD.attack_exp = 0;
        difang_JD.attack_exp = 0;
        // If no enemy unit could be added there is no commander. The event is logged and the loop
        // restarts with timeOfRound still negative.
        if (difang_JD.zhujiang == null)
        {
            textControl.addContent("事件ID7，敌方随机武将ID出战");
            StartCoroutine(startgame());
            return;
        }
        textControl.addContent(string.Format("{0}遭遇到{1}军队攻击", mainui.playername, difang_JD.zhujiang.jiangling_txt.text));
        // Decides which army opens the fight. The chosen army's attack coroutine gets the other
        // army as its target.
        if (YP.isTrue(50))
        {
            StartCoroutine(wufang_JD.attack(difang_JD));
        }
        else
        {
            StartCoroutine(difang_JD.attack(wufang_JD));
        }
    }



    public void battleEnd(Jundui windui)
    {
        // The winner is compared with the player's army, so any other argument counts as a loss.
        if (windui == wufang_JD)
        {
            StartCoroutine(onwin());
        }
        else
        {
            StartCoroutine(onlost());
        }
    }

    IEnumerator onwin()
    {
        textControl.addContent(string.Format("{0}战胜了{1}的军队，获得了{2}点经验", mainui.playername, difang_JD.zhujiang.jiangling_txt.text, difang_JD.junGong));
        mainui.level_exp += difang_JD.junGong;
        int total_level = wufang_JD.total_level;
        foreach (BuduiItem item in wufang_JD.GetActiveBuduiItems())
        {
            // Each unit's share of attack_exp is weighted by its level: attack_exp 100, level 3
            // and total_level 10 give (int)(100*3/10) = 30.
            int exp = (int)(wufang_JD.attack_exp * item.level * 1f / total_level);
            textControl.addContent(string.Format("{0} 获得了 {1} 点经验", item.jiangling_txt.text, exp));
            item.exp += exp;
            yield return new WaitForSeconds(1f);
        }
        yield return new WaitForSeconds(2f);
        foreach (BuduiItem item in difang_JD.GetActiveBuduiItems())
        {
            sheet2_RowData zhuangbei = item.ramdonZhuangBei();
            if (zhuangbei != null)
            {
                // Sale money is the item's col_10 times the defeated unit's level, e.g. 12 * 4 =
                // 48.
                int jinqian = zhuangbei.col_10 * item.level;

                FindObjectOfType<TextControl>().addContent(string.Format("获得了 {0} 的 {1}，出售后获得 {2} 金钱。", item.jiangling_txt.text, zhuangbei.col_2, jinqian));
                mainui.jinqian += jinqian;
                yield return new WaitForSeconds(1f);
            }
        }

        FindObjectOfType<TextControl>().addContent(string.Format("{0} 搜刮完毕。", mainui.playername));
        yield return new WaitForSeconds(1f);
        FindObjectOfType<TextControl>().addContent(string.Format("{0} 在招降...。", mainui.playername));
        yield return new WaitForSeconds(1f);
        BuduiItem zhaoxiangjiang = YP.ramdonInList<BuduiItem>(wufang_JD.GetActiveBuduiItems(), false);
        BuduiItem realZhaoxiangjiang = YP.ramdonInList<BuduiItem>(difang_JD.GetActiveBuduiItems(), false);
        // The recruit check uses the gap between a random own unit's jiazhi and a random enemy
        // unit's jiazhi. On success, the enemy unit's index and star are added through
        // JiangkuManage.
        int zhaoxiang_jili = zhaoxiangjiang.jiazhi - realZhaoxiangjiang.jiazhi;
        if (YP.isTrue(zhaoxiang_jili))
        {
            FindObjectOfType<TextControl>().addContent(string.Format("{0} 愿助主公完成大业。", realZhaoxiangjiang.jiangling_txt.text));
            FindObjectOfType<JiangkuManage>().addJiangku(realZhaoxiangjiang.jiangling_index, realZhaoxiangjiang.star, 1);
        }
        else
        {
            FindObjectOfType<TextControl>().addContent(string.Format("{0} 不愿归降。", realZhaoxiangjiang.jiangling_txt.text));
        }
        yield return new WaitForSeconds(1f);
        FindObjectOfType<TextControl>().addContent(string.Format("{0} 在进行恢复...疗伤完成。", mainui.playername));
        wufang_JD.zhengbing();
        yield return new WaitForSeconds(1f);
        // The enemy army is cleared only after looting and recruiting, because both read its
        // units.
        difang_JD.clear();
        timeOfRound = 5;
        if (iszhanyiWar)
        {
            StartCoroutine(zhanYiManage.onwin());
        }
        else
        {
            StartCoroutine(startgame());
        }
    }
    IEnumerator onlost()
    {
        textControl.addContent(string.Format("{0}惨败于{1}的军队", mainui.playername, difang_JD.zhujiang.jiangling_txt.text));
        yield return new WaitForSeconds(3f);
        difang_JD.clear();
        int total_level = wufang_JD.total_level;
        foreach (BuduiItem item in wufang_JD.GetActiveBuduiItems())
        {
            // After a loss each unit gets half the win share: 100 * 3 / 10 / 2 = 15.
            int exp = (int)(wufang_JD.attack_exp * item.level * 1f / total_level / 2f);
            textControl.addContent(string.Format("{0} 获得了 {1} 点经验", item.jiangling_txt.text, exp));
            item.exp += exp;
            yield return new WaitForSeconds(1f);
        }
        // Troops are healed and the rest set before the next round starts, as after a win.
        wufang_JD.zhengbing();
        timeOfRound = 10;
        if (iszhanyiWar)
        {
            StartCoroutine(zhanYiManage.onlost());
        }
        else
        {
            StartCoroutine(startgame());
        }
    }

    /// <summary>
    /// Starts a session: it rebuilds the player army, clears the enemy and plays the music only
    /// when the sound setting is on, then begins the loop.
    /// </summary>
    public void init()
    {
        jundui_Player.clear();
        jundui_Player.init();
        difang_JD.clear();
        if (soundSet.state)
        {
            bgsource.Play();
        }
        StartCoroutine(startgame());
    }

    void initDifangJundui()
    {
        difang_JD.clear();
        // The enemy count comes from the first two numbers of col_6. The integer Random.Range
        // excludes its upper bound, so the +1 makes the second number reachable: 2 and 4 give 2, 3
        // or 4 units.
        int difangrenshu = UnityEngine.Random.Range(YP.stringArrayToIntArray(zhanYiManage.zhanyi_rowdata.col_6)[0], YP.stringArrayToIntArray(zhanYiManage.zhanyi_rowdata.col_6)[1] + 1);
        List<int> allBuduiIndex = YP.arrayTolist<int>(YP.stringArrayToIntArray(zhanYiManage.zhanyi_rowdata.col_5));
        List<int> rindex = new List<int>();
        for (int i = 0; i < difangrenshu; i++)
        {
            rindex.Add(YP.ramdonInList<int>(allBuduiIndex, true));
        }
        int minlevel = YP.stringArrayToIntArray(zhanYiManage.zhanyi_rowdata.col_7)[0];
        int maxlevel = YP.stringArrayToIntArray(zhanYiManage.zhanyi_rowdata.col_7)[1];
        BuduiItem zhujiang = null;
        foreach (int index in rindex)
        {
            // The level is drawn with an exclusive upper bound, so it runs from minlevel to
            // maxlevel - 1.
            BuduiItem b = difang_JD.addBudui(index, UnityEngine.Random.Range(minlevel, maxlevel), 0, int.MaxValue);
            if (b == null) continue;
            // Each enemy unit gets the weapon and shield its need_ properties pick, strengthened
            // to its own level.
            b.weapon.index = b.need_weapon.index;
            b.shield.index = b.need_shield.index;
            b.weapon.level_Qianghua = b.level;
            b.shield.level_Qianghua = b.level;
            // The first unit actually added becomes the commander. Null results are skipped.
            if (zhujiang == null)
            {
                zhujiang = b;
            }
        }
        difang_JD.zhujiang = zhujiang;
    }

    public void newGame()
    {
        print("newGame");
    }

    public bool isExist(int jianglingIndex)
    {
        return wufang_JD.isExist(jianglingIndex) || difang_JD.isExist(jianglingIndex);
    }
    // Update is called once per frame
    void Update()
    {

    }
}
