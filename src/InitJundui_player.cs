/*
 * Rebuilds the player's army from the jiangkuManage pool, but only while the pool is flagged
 * dirty. init first empties all twelve displays with clear. It then sets every army slot to the
 * shared buduiItem_die placeholder. Next it walks the four unit lists in turn, putting items
 * marked ischuzhan into that type's slots 1 to 3 in list order. Each filled slot is copied to its
 * display, so a slot left as the placeholder has a null display.
 */
using UnityEngine;

public class InitJundui_player : MonoBehaviour
{
    //用来填充玩家军队的默认值
    public Jundui jundui;
    //死亡的部队
    public BuduiItem buduiItem_die;
    //将库
    public JiangkuManage jiangkuManage;
    //初始化战报UI
    public BuduiItem_display gongbing_1_display;
    public BuduiItem_display gongbing_2_display;
    public BuduiItem_display gongbing_3_display;
    public BuduiItem_display qiangbing_1_display;
    public BuduiItem_display qiangbing_2_display;
    public BuduiItem_display qiangbing_3_display;
    public BuduiItem_display daodunbing_1_display;
    public BuduiItem_display daodunbing_2_display;
    public BuduiItem_display daodunbing_3_display;
    public BuduiItem_display qibing_1_display;
    public BuduiItem_display qibing_2_display;
    public BuduiItem_display qibing_3_display;
    /// <summary>
    /// Nulls every display's unit, so after init a display shows a unit only if init assigned one
    /// in that run.
    /// </summary>
    public void clear()
    {
        gongbing_1_display.buduiItem = null;
        gongbing_2_display.buduiItem = null;
        gongbing_3_display.buduiItem = null;
        qiangbing_1_display.buduiItem = null;
        qiangbing_2_display.buduiItem = null;
        qiangbing_3_display.buduiItem = null;
        daodunbing_1_display.buduiItem = null;
        daodunbing_2_display.buduiItem = null;
        daodunbing_3_display.buduiItem = null;
        qibing_1_display.buduiItem = null;
        qibing_2_display.buduiItem = null;
        qibing_3_display.buduiItem = null;
    }
    public void init()
    {
        // When the pool is not dirty, the army and displays keep whatever the last rebuild set.
        // isdirty is not reset here, so each call rebuilds again while it stays true.
        if (!jiangkuManage.isdirty)
            return;
        clear();
        // All slots go back to the placeholder before filling, so units from an earlier rebuild
        // cannot linger. The loops below treat a slot as free only while it still holds
        // buduiItem_die.
        jundui.gongbing_1 = buduiItem_die;
        jundui.gongbing_2 = buduiItem_die;
        jundui.gongbing_3 = buduiItem_die;
        jundui.qiangbing_1 = buduiItem_die;
        jundui.qiangbing_2 = buduiItem_die;
        jundui.qiangbing_3 = buduiItem_die;
        jundui.daodunbing_1 = buduiItem_die;
        jundui.daodunbing_2 = buduiItem_die;
        jundui.daodunbing_3 = buduiItem_die;
        jundui.qibing_1 = buduiItem_die;
        jundui.qibing_2 = buduiItem_die;
        jundui.qibing_3 = buduiItem_die;
        // Example: with deployed items A, B, C, D in this list, A goes to slot 1, B to 2 and C to
        // 3, then the break ends the loop and D gets no slot. If only A is deployed, slots 2 and 3
        // keep the placeholder and their displays stay null.
        foreach (Jiangku_buduiItem item in jiangkuManage.ku_gongbings)
        {
            if (item.ischuzhan)
            {
                // The else-if chain gives each deployed item at most one slot, the lowest one
                // still free.
                if (jundui.gongbing_1 == buduiItem_die)
                {
                    jundui.gongbing_1 = item.buduiItem;
                    gongbing_1_display.buduiItem = jundui.gongbing_1;
                }
                else if (jundui.gongbing_2 == buduiItem_die)
                {
                    jundui.gongbing_2 = item.buduiItem;
                    gongbing_2_display.buduiItem = jundui.gongbing_2;
                }
                else if (jundui.gongbing_3 == buduiItem_die)
                {
                    jundui.gongbing_3 = item.buduiItem;
                    gongbing_3_display.buduiItem = jundui.gongbing_3;
                    // Once the third slot is filled, no slot of this type is free, so the scan
                    // stops.
                    break;
                }
            }
        }
        // Same scheme for qiangbing, with its own three slots, independent of how many gongbing
        // slots were filled.
        foreach (Jiangku_buduiItem item in jiangkuManage.ku_qiangbings)
        {
            if (item.ischuzhan)
            {
                if (jundui.qiangbing_1 == buduiItem_die)
                {
                    jundui.qiangbing_1 = item.buduiItem;
                    qiangbing_1_display.buduiItem = jundui.qiangbing_1;
                }
                else if (jundui.qiangbing_2 == buduiItem_die)
                {
                    jundui.qiangbing_2 = item.buduiItem;
                    qiangbing_2_display.buduiItem = jundui.qiangbing_2;
                }
                else if (jundui.qiangbing_3 == buduiItem_die)
                {
                    jundui.qiangbing_3 = item.buduiItem;
                    qiangbing_3_display.buduiItem = jundui.qiangbing_3;
                    break;
                }
            }
        }
        // Same fill for daodunbing, from its own list into its own slots.
        foreach (Jiangku_buduiItem item in jiangkuManage.ku_daodunbings)
        {
            if (item.ischuzhan)
            {
                if (jundui.daodunbing_1 == buduiItem_die)
                {
                    jundui.daodunbing_1 = item.buduiItem;
                    daodunbing_1_display.buduiItem = jundui.daodunbing_1;
                }
                else if (jundui.daodunbing_2 == buduiItem_die)
                {
                    jundui.daodunbing_2 = item.buduiItem;
                    daodunbing_2_display.buduiItem = jundui.daodunbing_2;
                }
                else if (jundui.daodunbing_3 == buduiItem_die)
                {
                    jundui.daodunbing_3 = item.buduiItem;
                    daodunbing_3_display.buduiItem = jundui.daodunbing_3;
                    break;
                }
            }
        }
        // Same fill for qibing, the last of the four groups.
        foreach (Jiangku_buduiItem item in jiangkuManage.ku_qibings)
        {
            if (item.ischuzhan)
            {
                if (jundui.qibing_1 == buduiItem_die)
                {
                    jundui.qibing_1 = item.buduiItem;
                    qibing_1_display.buduiItem = jundui.qibing_1;
                }
                else if (jundui.qibing_2 == buduiItem_die)
                {
                    jundui.qibing_2 = item.buduiItem;
                    qibing_2_display.buduiItem = jundui.qibing_2;
                }
                else if (jundui.qibing_3 == buduiItem_die)
                {
                    jundui.qibing_3 = item.buduiItem;
                    qibing_3_display.buduiItem = jundui.qibing_3;
                    // Ends the qibing scan once all three of its slots are taken.
                    break;
                }
            }
        }
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
