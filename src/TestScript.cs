/*
 * Debug actions meant to be wired to UI buttons. Each one finds the relevant manager with
 * FindObjectOfType and changes its state directly: player level and resources, the campaign index,
 * the own army's levels and gear, game speed, and saved data. Only int_neizheng_func is kept here,
 * as a cycling selector whose value is pushed into NeizhengManage and shown in a Text.
 */
using Excel;
using UnityEngine;
using UnityEngine.UI;

public class TestScript : MonoBehaviour
{
    public BuduiItem budui;
    // Start is called before the first frame update
    void Start()
    {

    }

    public void toggle()
    {
        gameObject.SetActive(!gameObject.activeSelf);
    }


    public void initJiangling(int jianglingIndex)
    {
        FindObjectOfType<MainUIData>().level = 100;
    }
    public void addJiangling(int jianglingIndex)
    {
        // Passes the fixed arguments 1, 5 and 5 to addJiangku, whatever jianglingIndex is.
        FindObjectOfType<JiangkuManage>().addJiangku(1, 5, 5);
    }

    public void clear()
    {
        // Deletes every PlayerPrefs key, so the star counts, campaign index and unlock flags saved
        // by the other classes all return to their defaults on the next read.
        PlayerPrefs.DeleteAll();
    }

    public void msg(string value)
    {
        FindObjectOfType<MSGManage>().show(value);
    }

    public void speed()
    {
        // Only a scale of exactly 1 becomes 3. Any other value, such as 0.5 or 3, becomes 1.
        Time.timeScale = (Time.timeScale == 1 ? 3 : 1);
    }

    public void printPath(Transform go)
    {
        print(YP.getGameObjectPath(go));
    }

    public void addmoney(int value)
    {
        FindObjectOfType<MainUIData>().jinqian += value;
    }
    public void addliangshi(int value)
    {
        FindObjectOfType<MainUIData>().liangshi += value;
    }
    public void addBaiyin(int value)
    {
        FindObjectOfType<MainUIData>().baiyi += value;
    }
    public void addhuangjin(int value)
    {
        FindObjectOfType<MainUIData>().huangjin += value;
    }
    public void setZhanyi()
    {
        // Moves to the next campaign row and wraps back to 0 after the last one. With 10 rows,
        // index 9 becomes 0. The assignment also goes through ZhanYiManage's setter, which
        // refreshes its texts and the campaign list.
        int next = FindObjectOfType<ZhanYiManage>().zhanyi_index + 1;

        if (next > sheet1.instanse.datas.Count - 1)
        {
            next = 0;
        }
        FindObjectOfType<ZhanYiManage>().zhanyi_index = next;
    }


    public Text int_neizheng_func_text;
    /// <summary>
    /// Steps through 0, 1, 2, 3, -3, -2, -1 and then back to 0 on successive calls. It starts at 0
    /// on each run because it is not saved.
    /// </summary>
    int int_neizheng_func = 0;
    public void toggle_neizheng_func()
    {
        NeizhengManage neizheng = FindObjectOfType<NeizhengManage>();
        int_neizheng_func++;
        // Past 3 the value jumps to -3, so the cycle continues through the negative modes before
        // returning to 0.
        int_neizheng_func = int_neizheng_func > 3 ? -3 : int_neizheng_func;
        neizheng.init_neizheng_func = int_neizheng_func;

        // The random mode (0) sets the round time to 5, and every fixed mode sets it to 100.
        switch (int_neizheng_func)
        {
            case 0:
                int_neizheng_func_text.text = "随机";
                FindObjectOfType<BattleControl>().timeOfRound = 5;
                break;
            case 1:
                int_neizheng_func_text.text = "建城";
                FindObjectOfType<BattleControl>().timeOfRound = 100;
                break;
            case 2:
                int_neizheng_func_text.text = "铁矿";
                FindObjectOfType<BattleControl>().timeOfRound = 100;
                break;
            case 3:
                int_neizheng_func_text.text = "农田";
                FindObjectOfType<BattleControl>().timeOfRound = 100;
                break;
            case -1:
                int_neizheng_func_text.text = "造装备";
                FindObjectOfType<BattleControl>().timeOfRound = 100;
                break;
            case -2:
                int_neizheng_func_text.text = "挖矿";
                FindObjectOfType<BattleControl>().timeOfRound = 100;
                break;
            case -3:
                int_neizheng_func_text.text = "收粮食";
                FindObjectOfType<BattleControl>().timeOfRound = 100;
                break;
            default:
                break;
        }
    }

    public void upgradeJL()
    {
        foreach (BuduiItem item in FindObjectOfType<BattleControl>().wufang_JD.GetActiveBuduiItems())
        {
            item.level += 5;
        }
    }

    public void upgradeZB()
    {
        foreach (BuduiItem item in FindObjectOfType<BattleControl>().wufang_JD.GetActiveBuduiItems())
        {
            // Equips each active own troop with the weapon and shield it requires before raising
            // their reinforcement level by 5.
            item.weapon.index = item.need_weapon_index;
            item.shield.index = item.need_shield_index;
            item.weapon.level_Qianghua += 5;
            item.shield.level_Qianghua += 5;
        }
    }

    public void setLevel()
    {
        FindObjectOfType<MainUIData>().level = 100;
        FindObjectOfType<MainUIData>().level_exp += 10000;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
